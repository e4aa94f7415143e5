using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The Unity player's build list and one builder a scene, made of the project's own scripts with
/// their Inspector fields filled by plain objects named after the fields.
/// </summary>
public static class Scenes {
	public static readonly string[] List = {
		"Splash", "MainMenu", "VehicleSelection", "LevelSelection",
		"Level1", "Level2", "Level3", "Level4", "Level5", "Level6", "Level7", "Level8", "Level9", "Level10",
		"GamePlay", "GameOver"
	};

	/// <summary>
	/// VehicleSelection holds none of the project's scripts: its screen is not in the sources.
	/// </summary>
	public static void Build (string name)
	{
		switch (name) {
		case "Splash":
			new GameObject ("Splash").AddComponent<Splash> ();
			break;
		case "MainMenu":
			var menu = new GameObject ("MainMenu");
			menu.AddComponent<MainMenu> ();
			menu.AddComponent<HeyzapInit> ();
			break;
		case "LevelSelection":
			Script<LevelSelection> (new GameObject ("LevelSelection"), "LevelButtons", "Locks");
			Script<levels> (new GameObject ("levels"));
			break;
		case "GameOver":
			new GameObject ("levelComplete").AddComponent<unlock> ();
			break;
		default:
			if (Array.IndexOf (List, name) > 3)
				Level ();
			break;
		}
	}

	/// <summary>
	/// GamePlay and Level1 to Level10: the main camera with GamePlay and its panels (the objective
	/// screen and the start panel shown), three buses with two doors each, the level timer and one
	/// passenger a few units from the doors.
	/// </summary>
	static void Level ()
	{
		var camera = new GameObject ("Main Camera") { tag = "MainCamera" };
		camera.AddComponent<Camera> ();
		var play = Script<GamePlay> (camera, "ObjectiveScreen", "letsGopanal", "pauseButton", "RccMainCam", "cam_btn1", "vehicles", "pivot");
		foreach (var bus in play.vehicles) {
			bus.tag = "Player";
			bus.AddComponent<PlayerScript> ();
			bus.AddComponent<Rigidbody> ();
			Door ("Door1", bus, -1);
			Door ("Door2", bus, 1);
		}
		Script<level_timer> (new GameObject ("level_timer"), "map1", "map2", "map3");
		var walker = new GameObject ("passenger");
		walker.transform.position = new Vector3 (5, 0, 5);
		walker.AddComponent<Animation> ();
		var passenger = walker.AddComponent<Passengerscript> ();
		passenger.speedMoving = 2;
		passenger.busDoor1 = new Transform[2];
		passenger.busDoor2 = new Transform[2];
		passenger.busDoor3 = new Transform[2];
	}

	static void Door (string name, GameObject bus, float x)
	{
		var door = new GameObject (name);
		door.transform.parent = bus.transform;
		door.transform.position = new Vector3 (x, 0, 0);
	}

	/// <summary>
	/// Adds the script and fills its public fields: objects, texts, transforms and arrays of them
	/// (Levels 11, LevelButtons and Locks 10 with a Button each, others 3, doors 2 left empty for
	/// the script to find). Only the fields named in shown start active, and every text.
	/// </summary>
	static T Script<T> (GameObject on, params string[] shown) where T : MonoBehaviour, new()
	{
		var script = on.AddComponent<T> ();
		foreach (var field in typeof (T).GetFields (BindingFlags.Public | BindingFlags.Instance)) {
			if (field.IsDefined (typeof (HideInInspector)))
				continue;
			bool show = shown.Contains (field.Name);
			if (field.FieldType == typeof (GameObject))
				field.SetValue (script, Plain (field.Name, show));
			else if (field.FieldType == typeof (Transform))
				field.SetValue (script, Plain (field.Name, show).transform);
			else if (field.FieldType == typeof (Text))
				field.SetValue (script, Plain (field.Name, true).AddComponent<Text> ());
			else if (field.FieldType == typeof (Transform[]))
				field.SetValue (script, new Transform[2]);
			else if (field.FieldType == typeof (GameObject[])) {
				int count = field.Name == "Levels" ? 11 : field.Name == "LevelButtons" || field.Name == "Locks" ? 10 : 3;
				var objects = new GameObject[count];
				for (int i = 0; i < count; i++) {
					objects [i] = Plain (field.Name + i, show);
					if (count == 10)
						objects [i].AddComponent<Button> ();
				}
				field.SetValue (script, objects);
			}
		}
		return script;
	}

	static GameObject Plain (string name, bool active)
	{
		var plain = new GameObject (name);
		plain.SetActive (active);
		return plain;
	}
}
