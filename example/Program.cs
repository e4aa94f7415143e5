using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Does the Unity player's part: starts at build index 0 and plays typed commands, one a line,
/// until standard input ends.
/// </summary>
public static class Program {
	static readonly string[] SavedKeys = { "v", "Levels", "UnlockedLevels", "TotalEarning", "Earning", "Time" };

	public static void Main ()
	{
		GameLoop.Scenes = Scenes.List;
		GameLoop.Build = name => {
			Console.WriteLine ("scene " + name);
			Scenes.Build (name);
		};
		GameLoop.Load (Scenes.List [0]);
		string line;
		while ((line = Console.ReadLine ()) != null) {
			try {
				Command (line.Split (' ', StringSplitOptions.RemoveEmptyEntries));
			} catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException) {
				Console.WriteLine ("cannot read: " + line);
			}
		}
	}

	static void Command (string[] words)
	{
		if (words.Length == 0)
			return;
		switch (words [0]) {
		case "wait":
			GameLoop.Run (float.Parse (words [1], CultureInfo.InvariantCulture));
			break;
		case "click":
			Click (words [1], words.Length > 2 ? new object[] { int.Parse (words [2]) } : new object[0]);
			break;
		case "enter":
		case "hit":
			Meet (words [0] == "enter", words [1]);
			break;
		case "load":
			if (Array.IndexOf (Scenes.List, words [1]) < 0)
				Console.WriteLine ("no scene " + words [1]);
			else
				GameLoop.Load (words [1]);
			break;
		case "set":
			PlayerPrefs.SetInt (words [1], int.Parse (words [2]));
			break;
		case "show":
			foreach (var o in GameLoop.objects) {
				var text = o.GetComponent<UnityEngine.UI.Text> ();
				if (o.activeInHierarchy)
					Console.WriteLine (text == null ? o.name : o.name + ": " + text.text);
			}
			break;
		case "prefs":
			foreach (var key in SavedKeys)
				Console.WriteLine (key + " = " + PlayerPrefs.GetInt (key));
			Console.WriteLine ("GameOver = " + PlayerPrefs.GetString ("GameOver"));
			break;
		default:
			Console.WriteLine ("unknown command: " + words [0]);
			break;
		}
	}

	/// <summary>
	/// Calls the public method, as a button does, on the first script in the scene that has it.
	/// </summary>
	static void Click (string name, object[] args)
	{
		var types = Array.ConvertAll (args, a => a.GetType ());
		foreach (var script in GameLoop.Behaviours ()) {
			var method = script.GetType ().GetMethod (name, BindingFlags.Public | BindingFlags.Instance, types);
			if (method != null) {
				GameLoop.Call (() => method.Invoke (script, args));
				return;
			}
		}
		Console.WriteLine ("no script here answers " + name);
	}

	/// <summary>
	/// The active bus meets a new object tagged tag, as a trigger or as a collision.
	/// </summary>
	static void Meet (bool trigger, string tag)
	{
		var bus = GameObject.FindGameObjectWithTag ("Player");
		var player = bus == null ? null : bus.GetComponent<PlayerScript> ();
		if (player == null) {
			Console.WriteLine ("no bus here");
			return;
		}
		var other = new GameObject (tag) { tag = tag };
		if (trigger)
			GameLoop.Call (() => player.OnTriggerEnter (other.AddComponent<Collider> ()));
		else
			GameLoop.Call (() => player.OnCollisionEnter (new Collision { gameObject = other }));
	}
}
