// Stand-in for the Unity player loop; GameLoop is this stand-in's own type, not a Unity one. The
// host sets the build list and the scene builder, then plays frames and calls scripts through it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class GameLoop {
		/// <summary>
		/// The build list: scene names by build index.
		/// </summary>
		public static string[] Scenes = new string[0];
		/// <summary>
		/// Builds the named scene's objects; set by the host.
		/// </summary>
		public static Action<string> Build;
		public static string Scene, Requested;
		/// <summary>
		/// Scaled game time since start, which Invoke and coroutines wait on.
		/// </summary>
		public static double time;

		/// <summary>
		/// The loaded scene's objects.
		/// </summary>
		public static List<GameObject> objects = new List<GameObject> ();
		static List<KeyValuePair<double, Action>> timers = new List<KeyValuePair<double, Action>> ();

		public static List<MonoBehaviour> Behaviours ()
		{
			return objects.SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ();
		}

		internal static void After (float seconds, Action action)
		{
			timers.Add (new KeyValuePair<double, Action> (time + seconds, action));
		}

		/// <summary>
		/// As in the Unity player, an exception in a script is logged and play goes on.
		/// </summary>
		internal static void Try (Action action)
		{
			try {
				action ();
			} catch (Exception e) {
				e = e.InnerException ?? e;
				Console.WriteLine (e.GetType ().Name + ": " + e.Message);
			}
		}

		/// <summary>
		/// Drops the current scene's objects, timers and coroutines and builds the named one.
		/// </summary>
		public static void Load (string name)
		{
			objects.Clear ();
			timers.Clear ();
			Requested = null;
			Scene = name;
			Build (name);
		}

		/// <summary>
		/// Calls into the scripts as a button or a contact does, then loads the scene it asked for.
		/// </summary>
		public static void Call (Action action)
		{
			Try (action);
			LoadRequested ();
		}

		static void LoadRequested ()
		{
			if (Requested != null)
				Load (Requested);
		}

		public static void Frame (float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			foreach (var b in Behaviours ())
				if (!b.awake && b.gameObject.activeInHierarchy)
					b.Wake ();
			foreach (var b in Behaviours ())
				if (b.awake && !b.started && b.enabled && b.gameObject.activeInHierarchy) {
					b.started = true;
					b.Send ("Start");
				}
			foreach (var b in Behaviours ())
				if (b.started && b.enabled && b.gameObject.activeInHierarchy)
					b.Send ("Update");
			// The scripts run at the frame's start; the timers due by its end fire after them.
			time += Time.deltaTime;
			var due = timers.Where (t => t.Key <= time + 0.0001).ToList ();
			timers.RemoveAll (due.Contains);
			foreach (var t in due)
				Try (t.Value);
			LoadRequested ();
		}

		/// <summary>
		/// Plays the given seconds as frames of a thirtieth of a second.
		/// </summary>
		public static void Run (float seconds)
		{
			for (int i = 0; i < Math.Round (seconds * 30); i++)
				Frame (1 / 30f);
		}
	}
}
