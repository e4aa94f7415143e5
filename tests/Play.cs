using System;
using System.IO;
using System.Linq;
using Heyzap;
using UnityEngine;
using Xunit;

// The stand-in engine's state is static (prefs, time scale, the scene), so tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts from cleared prefs, time running, no ads fetched or shown, and plays scenes
/// built by the example's builders.
/// </summary>
public abstract class Play {
	protected Play ()
	{
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1;
		GameLoop.Scenes = Scenes.List;
		GameLoop.Build = Scenes.Build;
		if (HZVideoAd.IsAvailable ())
			HZVideoAd.Show ();
		if (HZIncentivizedAd.IsAvailable ())
			HZIncentivizedAd.Show ();
		HeyzapAds.Shown.Clear ();
	}

	/// <summary>
	/// Loads the scene and plays its first frame, in which no time passes.
	/// </summary>
	protected static void Open (string scene)
	{
		GameLoop.Load (scene);
		GameLoop.Frame (0);
	}

	/// <summary>
	/// What the action writes to the console.
	/// </summary>
	protected static string Written (Action action)
	{
		var console = Console.Out;
		var written = new StringWriter ();
		Console.SetOut (written);
		action ();
		Console.SetOut (console);
		return written.ToString ();
	}

	protected static T Script<T> ()
	{
		return GameLoop.Behaviours ().OfType<T> ().First ();
	}
}
