// A plain stand-in for the Unity engine, not the engine: the members that the scripts in src/ call,
// and Engine, which does the engine's part (levels, frames, keys, trigger contacts).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3 (); } }
	}

	public class Object {
		public virtual string name { get; set; }
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public GUIText guiText { get { return gameObject.GetComponent<GUIText> (); } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
	}

	public class Behaviour : Component {}

	public class MonoBehaviour : Behaviour {
		internal bool started;
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = new Vector3 (1, 1, 1);
	}

	public class GUIText : Behaviour {
		public string text;
	}

	public class Collider2D : Behaviour {}

	public class AudioClip : Object {}

	public class AudioSource : Behaviour {
		// Plays nothing: the clip's name is logged instead.
		public void PlayOneShot (AudioClip clip) { Debug.Log ("play " + clip.name); }
	}

	public enum KeyCode { Return, Q, R }

	public static class Input {
		internal static string[] down = new string[0];
		public static bool GetKeyDown (string name) { return down.Contains (name); }
		public static bool GetKeyDown (KeyCode key) { return GetKeyDown (key.ToString ().ToLower ()); }
	}

	public static class Application {
		public static void LoadLevel (string name) { Engine.next = name; }
		public static void Quit () { Engine.quit = true; }
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine (message); }
	}

	public static class Random {
		static System.Random random = new System.Random ();
		public static int Range (int min, int max) { return random.Next (min, max); }
	}

	public static class Time {
		public static readonly float deltaTime = 1f / 60;
	}

	public class GameObject : Object {
		internal List<Component> components = new List<Component> ();
		public Transform transform;

		// A new object joins the current level.
		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T> ().FirstOrDefault ();
		}
	}

	// The engine's part: what the scene files and the player would do.
	public static class Engine {
		public static Dictionary<string, Action> levels = new Dictionary<string, Action> ();
		public static List<GameObject> objects = new List<GameObject> ();
		public static string level;
		public static bool quit;
		internal static string next;
		static HashSet<Tuple<Collider2D, Collider2D>> touching = new HashSet<Tuple<Collider2D, Collider2D>> ();

		// The old level's objects go and the named level is built.
		public static void Load (string name) {
			objects.Clear ();
			touching.Clear ();
			next = null;
			level = name;
			Action lay;
			if (levels.TryGetValue (name, out lay))
				lay ();
		}

		// One frame with these keys down: Start, Update, trigger contacts, then a level load asked for.
		public static void Frame (params string[] keys) {
			Input.down = keys;
			List<MonoBehaviour> scripts = objects.SelectMany (o => o.components).OfType<MonoBehaviour> ().ToList ();
			foreach (MonoBehaviour script in scripts.Where (s => !s.started)) {
				script.started = true;
				Send (script, "Start");
			}
			foreach (MonoBehaviour script in scripts)
				Send (script, "Update");
			Touch ();
			if (next != null)
				Load (next);
		}

		// Boxes are position +/- localScale/2 in x and y; a contact is sent once, when it begins.
		static void Touch () {
			List<Collider2D> colliders = objects.Select (o => o.GetComponent<Collider2D> ()).Where (c => c != null).ToList ();
			for (int i = 0; i < colliders.Count; i++) {
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider2D a = colliders[i], b = colliders[j];
					Tuple<Collider2D, Collider2D> pair = Tuple.Create (a, b);
					if (!Overlap (a.transform, b.transform))
						touching.Remove (pair);
					else if (touching.Add (pair)) {
						Enter (a, b);
						Enter (b, a);
					}
				}
			}
		}

		static bool Overlap (Transform a, Transform b) {
			return Math.Abs (a.position.x - b.position.x) < (a.localScale.x + b.localScale.x) / 2
				&& Math.Abs (a.position.y - b.position.y) < (a.localScale.y + b.localScale.y) / 2;
		}

		static void Enter (Collider2D self, Collider2D other) {
			foreach (MonoBehaviour script in self.gameObject.components.OfType<MonoBehaviour> ().ToList ())
				Send (script, "OnTriggerEnter2D", other);
		}

		// Scripts' messages are private methods, called by name as Unity does.
		static void Send (MonoBehaviour script, string message, params object[] args) {
			MethodInfo method = script.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke (script, args);
		}
	}
}
