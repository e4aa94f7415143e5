// Stand-in for the Unity engine's static services (time, saved prefs, log, audio, application,
// scene manager) and its UI text and button: only the members the game's scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time {
		/// <summary>
		/// The frame's length times timeScale; GameLoop sets it each frame.
		/// </summary>
		public static float deltaTime;
		public static float timeScale = 1;
	}

	/// <summary>
	/// Kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs {
		static Dictionary<string, object> saved = new Dictionary<string, object> ();

		public static int GetInt (string key, int defaultValue = 0)
		{
			object v;
			return saved.TryGetValue (key, out v) && v is int ? (int)v : defaultValue;
		}

		public static string GetString (string key, string defaultValue = "")
		{
			object v;
			return saved.TryGetValue (key, out v) && v is string ? (string)v : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			saved [key] = value;
		}

		public static void SetString (string key, string value)
		{
			saved [key] = value;
		}

		public static void DeleteAll ()
		{
			saved.Clear ();
		}
	}

	public static class Debug {
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public static class Application {
		/// <summary>
		/// There is no browser: the address is written to the console.
		/// </summary>
		public static void OpenURL (string url)
		{
			Console.WriteLine ("open " + url);
		}

		/// <summary>
		/// Like SceneManager.LoadScene, the load happens after the current frame or call.
		/// </summary>
		public static void LoadLevel (int index)
		{
			GameLoop.Requested = GameLoop.Scenes [index];
		}

		public static void LoadLevel (string name)
		{
			GameLoop.Requested = name;
		}

		public static int loadedLevel { get { return Array.IndexOf (GameLoop.Scenes, GameLoop.Scene); } }
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager {
		public static void LoadScene (string name)
		{
			Application.LoadLevel (name);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour {
		public string text = "";
	}

	public class Button : Behaviour {
	}
}
