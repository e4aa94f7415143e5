using UnityEngine;
using Xunit;

// The stand-in engine's state is static (prefs, time scale, the scene), so tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class JobTests {
	[Fact]
	public void SplashLoadsMainMenuAfterThreeSeconds ()
	{
		GameLoop.Scenes = new[] { "Splash", "MainMenu" };
		GameLoop.Build = name => {
			if (name == "Splash")
				new GameObject ("Splash").AddComponent<Splash> ();
		};
		GameLoop.Load ("Splash");
		GameLoop.Run (2.9f);
		Assert.Equal ("Splash", GameLoop.Scene);
		GameLoop.Run (0.1f);
		Assert.Equal ("MainMenu", GameLoop.Scene);
	}
}
