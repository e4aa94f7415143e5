using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in engine's state is static (prefs, time scale, the scene), so tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// One short test a job, each on a scene built by the example's builders and played by the loop.
/// </summary>
public class JobTests {
	public JobTests ()
	{
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1;
		GameLoop.Scenes = Scenes.List;
		GameLoop.Build = Scenes.Build;
	}

	[Fact]
	public void SplashLoadsMainMenuAfterThreeSeconds ()
	{
		GameLoop.Load ("Splash");
		GameLoop.Run (2.9f);
		Assert.Equal ("Splash", GameLoop.Scene);
		GameLoop.Run (0.1f);
		Assert.Equal ("MainMenu", GameLoop.Scene);
	}
}
