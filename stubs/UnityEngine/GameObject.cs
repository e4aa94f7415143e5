// Stand-in for the Unity engine's objects and components: only the members the game's scripts
// call, with no rendering or physics. GameLoop (not a Unity type) plays their lifecycle.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject {
		public string name;
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component> ();
		bool self = true;

		/// <summary>
		/// Joins the loaded scene, as a new object does in Unity.
		/// </summary>
		public GameObject (string name = "GameObject")
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			GameLoop.objects.Add (this);
		}

		public bool activeSelf { get { return self; } }
		public bool activeInHierarchy { get { return self && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		/// <summary>
		/// Runs Awake (once) and OnEnable, or OnDisable, at once on the scripts of this object and
		/// its children whose state in the hierarchy changes.
		/// </summary>
		public void SetActive (bool value)
		{
			var before = GameLoop.objects.Where (o => o.activeInHierarchy).ToList ();
			self = value;
			foreach (var b in GameLoop.Behaviours ()) {
				if (before.Contains (b.gameObject) == b.gameObject.activeInHierarchy)
					continue;
				if (value)
					b.Wake ();
				else if (b.awake && b.enabled)
					b.Send ("OnDisable");
			}
		}

		public T AddComponent<T> () where T : Component, new()
		{
			var c = new T ();
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public T GetComponent<T> ()
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public static GameObject Find (string name)
		{
			return GameLoop.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			return GameLoop.objects.FirstOrDefault (o => o.tag == tag && o.activeInHierarchy);
		}
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	/// <summary>
	/// Its lifecycle methods are private in the scripts, so they are found and called by name.
	/// </summary>
	public class MonoBehaviour : Behaviour {
		internal bool awake, started;

		internal void Send (string method)
		{
			var m = GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null)
				GameLoop.Try (() => m.Invoke (this, null));
		}

		internal void Wake ()
		{
			if (!awake) {
				awake = true;
				Send ("Awake");
			}
			if (enabled)
				Send ("OnEnable");
		}

		/// <summary>
		/// Calls the method after the given seconds of scaled game time.
		/// </summary>
		public void Invoke (string method, float seconds)
		{
			GameLoop.After (seconds, () => Send (method));
		}

		/// <summary>
		/// Runs the routine at once up to its first yield; a WaitForSeconds resumes it after that
		/// much scaled game time, anything else on the next frame.
		/// </summary>
		public void StartCoroutine (IEnumerator routine)
		{
			if (routine.MoveNext ()) {
				var wait = routine.Current as WaitForSeconds;
				GameLoop.After (wait == null ? 0 : wait.seconds, () => StartCoroutine (routine));
			}
		}
	}

	/// <summary>
	/// This stand-in has no rotation or local space: position is where the object stands.
	/// </summary>
	public class Transform : Component {
		public Vector3 position;
		public Transform parent;

		public void LookAt (Transform target)
		{
		}
	}

	public class Camera : Behaviour {
		/// <summary>
		/// The first active camera tagged "MainCamera".
		/// </summary>
		public static Camera main {
			get { return GameLoop.objects.Where (o => o.tag == "MainCamera" && o.activeInHierarchy).Select (o => o.GetComponent<Camera> ()).FirstOrDefault (c => c != null); }
		}
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
	}

	public class Animation : Behaviour {
		public string playing;

		public void Play (string clip)
		{
			playing = clip;
		}
	}

	public class Collider : Component {
	}

	public class Collision {
		public GameObject gameObject;
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static float Distance (Vector3 a, Vector3 b)
		{
			return (float)Math.Sqrt ((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
		}

		/// <summary>
		/// Moves from current toward target by at most maxDistanceDelta, never past it.
		/// </summary>
		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			float d = Distance (current, target);
			if (d <= maxDistanceDelta || d == 0)
				return target;
			float f = maxDistanceDelta / d;
			return new Vector3 (current.x + (target.x - current.x) * f, current.y + (target.y - current.y) * f, current.z + (target.z - current.z) * f);
		}
	}

	public class WaitForSeconds {
		public readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class HideInInspector : Attribute {
	}
}
