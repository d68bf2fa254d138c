// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement): a plain
// simulation of the members that the scripts call, with no drawing, sound or physics. Frames are
// simulated (1/60 s each); what the engine itself would do around the scripts (build a scene, run
// frames, report touches, mouse and keys) the host asks for through Engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// The host's side: the objects of the scene, the frame loop, coroutines, touches, mouse and keys.
	/// </summary>
	public static class Engine
	{
		public const float frame_time = 1f / 60f;
		/// <summary>Scene names by build index; the host builds a scene by name.</summary>
		public static string[] build_list = new string[0];
		public static Action<string> build_scene = name => { };
		public static bool quit;
		public static string scene;
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object> ();
		internal static KeyCode? key;
		internal static double time;
		static readonly List<Routine> routines = new List<Routine> ();
		static string next_scene;

		class Routine { public MonoBehaviour owner; public IEnumerator body; public double until; }

		/// <summary>Ends the current scene and builds scene NAME, as a load does at the end of a frame.</summary>
		public static void open_scene (string name)
		{
			foreach (GameObject obj in objects.ToArray ())
				Object.Destroy (obj);
			routines.Clear ();
			scene = name;
			Console.WriteLine ("scene " + name);
			build_scene (name);
		}

		/// <summary>Runs frames for that many seconds, at least one.</summary>
		public static void wait (float seconds)
		{
			int frames = Math.Max (1, (int)Math.Round (seconds / frame_time));
			for (int i = 0; i < frames && !quit; i++)
				step ();
		}

		/// <summary>Holds an asset for Resources.Load; a GameObject kept so is no part of any scene.</summary>
		public static void add_asset (string path, Object asset)
		{
			objects.Remove (asset as GameObject);
			assets[path] = asset;
		}

		/// <summary>An object of the scene by name, active or not.</summary>
		public static GameObject find (string name) { return objects.FirstOrDefault (o => o.name == name); }

		/// <summary>Presses a key for the next frame.</summary>
		public static void press (KeyCode code) { key = code; }

		/// <summary>A touch between two objects: both hear OnTriggerEnter, if both can.</summary>
		public static void touch (GameObject a, GameObject b)
		{
			if (hears_input (a) && hears_input (b)) {
				send (a, "OnTriggerEnter", b.GetComponent<Collider> ());
				send (b, "OnTriggerEnter", a.GetComponent<Collider> ());
			}
		}

		/// <summary>OnMouseDown, OnMouseDrag or OnMouseUp, for an object that can hear it.</summary>
		public static void mouse (GameObject obj, string message)
		{
			if (hears_input (obj))
				send (obj, message, null);
		}

		/// <summary>Touches and mouse events reach only an active object with an enabled collider.</summary>
		static bool hears_input (GameObject obj)
		{
			Collider col = obj ? obj.GetComponent<Collider> () : null;
			return col && col.enabled && obj.activeInHierarchy;
		}

		internal static void send (GameObject obj, string method, object value)
		{
			foreach (MonoBehaviour behaviour in obj.components.OfType<MonoBehaviour> ().ToArray ())
				call (behaviour, method, value);
		}

		/// <summary>Calls the method if the behaviour has it; one that returns IEnumerator runs as a coroutine.</summary>
		static void call (MonoBehaviour behaviour, string method, object value)
		{
			MethodInfo info = behaviour.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (info == null)
				return;
			try {
				object result = info.Invoke (behaviour, info.GetParameters ().Length == 0 ? null : new[] { value });
				if (result is IEnumerator routine)
					behaviour.StartCoroutine (routine);
			} catch (TargetInvocationException e) {
				log (e.InnerException);
			}
		}

		static void log (Exception e) { Console.WriteLine ("exception: " + e.GetType ().Name + ": " + e.Message); }

		internal static void start (MonoBehaviour owner, IEnumerator body)
		{
			Routine routine = new Routine { owner = owner, body = body };
			routines.Add (routine);
			advance (routine);
		}

		static void advance (Routine routine)
		{
			try {
				if (routine.body.MoveNext ()) {
					routine.until = time + (routine.body.Current is WaitForSeconds wait ? wait.seconds : 0);
					return;
				}
			} catch (Exception e) {
				log (e);
			}
			routines.Remove (routine);
		}

		/// <summary>One frame: Start once, Update, coroutines, then a pending scene load.</summary>
		static void step ()
		{
			time += frame_time;
			foreach (MonoBehaviour behaviour in running ().Where (b => !b.started).ToArray ()) {
				behaviour.started = true;
				call (behaviour, "Start", null);
			}
			foreach (MonoBehaviour behaviour in running ().Where (b => b.started).ToArray ())
				call (behaviour, "Update", null);
			foreach (Routine routine in routines.ToArray ()) {
				if (!routines.Contains (routine))
					continue;
				if (!routine.owner || !routine.owner.gameObject.activeInHierarchy)
					routines.Remove (routine);
				else if (time >= routine.until - 1e-6)
					advance (routine);
			}
			key = null;
			if (next_scene != null) {
				string name = next_scene;
				next_scene = null;
				open_scene (name);
			}
		}

		static IEnumerable<MonoBehaviour> running ()
		{
			return objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components.OfType<MonoBehaviour> ()).Where (b => b.enabled).ToList ();
		}

		internal static void load (string name) { next_scene = name; }
	}

	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }

		public static implicit operator bool (Object obj) { return !ReferenceEquals (obj, null) && !obj.destroyed; }

		public static void Destroy (Object obj)
		{
			if (obj)
				obj.on_destroy ();
		}

		internal virtual void on_destroy () { destroyed = true; }

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = ((GameObject)original).copy ();
			copy.transform.position = position;
			return copy;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			activeSelf = true;
			add (new Transform ());
			Engine.objects.Add (this);
		}

		public bool activeSelf { get; private set; }
		public bool activeInHierarchy { get { return this && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public Transform transform { get { return (Transform)components[0]; } }
		public GameObject gameObject { get { return this; } }

		public void SetActive (bool value) { activeSelf = value; }

		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }

		public T[] GetComponents<T> () { return components.OfType<T> ().ToArray (); }

		public T AddComponent<T> () where T : Component, new() { return add (new T ()); }

		T add<T> (T component) where T : Component
		{
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		internal GameObject copy ()
		{
			GameObject copy = new GameObject (name + "(Clone)") { tag = tag, activeSelf = activeSelf };
			copy.components.Clear ();
			foreach (Component component in components)
				copy.add (component.copy ());
			return copy;
		}

		internal override void on_destroy ()
		{
			base.on_destroy ();
			Engine.objects.Remove (this);
		}

		public static GameObject Find (string name)
		{
			return Engine.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return Engine.objects.Where (o => o.tag == tag && o.activeInHierarchy).ToArray ();
		}

		public void SendMessage (string method, object value = null) { Engine.send (this, method, value); }
	}

	public class Component : Object
	{
		/// <summary>Behaviours, renderers and colliders can be switched off; one flag serves them all here.</summary>
		public bool enabled = true;
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }

		internal Component copy () { return (Component)MemberwiseClone (); }

		internal override void on_destroy ()
		{
			base.on_destroy ();
			gameObject.components.Remove (this);
		}

		public override string ToString () { return GetType ().Name + " enabled=" + enabled; }
	}

	public class Transform : Component, IEnumerable
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3 (1f, 1f, 1f);
		public Vector3 eulerAngles;
		public Transform parent;

		/// <summary>The children of this transform, as foreach over a Transform gives them.</summary>
		public IEnumerator GetEnumerator ()
		{
			return Engine.objects.Where (o => o.transform.parent == this).Select (o => o.transform).ToList ().GetEnumerator ();
		}
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine (IEnumerator routine) { Engine.start (this, routine); }
	}

	public class Collider : Component { }

	public class BoxCollider : Collider { }

	public class Renderer : Component { }

	public class SpriteRenderer : Renderer
	{
		public Color color = Color.white;
		public Sprite sprite;

		public override string ToString () { return base.ToString () + " color=" + color + " sprite=" + (sprite ? sprite.name : "none"); }
	}

	public class SpriteMask : Renderer { }

	public class Sprite : Object
	{
		public Sprite (string name) { this.name = name; }
	}

	public class Animator : Behaviour
	{
		public float speed = 1f;
		public string state;
		public float normalizedTime;

		/// <summary>Back to the default state, from its start.</summary>
		public void Rebind ()
		{
			state = null;
			normalizedTime = 0f;
		}

		public void Play (string stateName, int layer, float normalizedTime)
		{
			state = stateName;
			this.normalizedTime = normalizedTime;
		}

		public override string ToString () { return base.ToString () + " speed=" + speed + " state=" + (state ?? "default") + " time=" + normalizedTime.ToString ("0.##", CultureInfo.InvariantCulture); }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public bool isPlaying;

		public void Play () { isPlaying = true; }

		public void Stop () { isPlaying = false; }

		/// <summary>A short sound over the source's own; nothing is heard here.</summary>
		public void PlayOneShot (AudioClip clip) { }

		public override string ToString () { return base.ToString () + " playing=" + isPlaying; }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying;

		public void Play () { isPlaying = true; }

		public void Stop () { isPlaying = false; }

		public override string ToString () { return base.ToString () + " playing=" + isPlaying; }
	}

	public class Camera : Behaviour
	{
		public static Camera main = new Camera ();

		/// <summary>An orthographic camera on a 1280 x 720 screen, 100 pixels a unit, centred on the origin.</summary>
		public Vector3 ScreenToWorldPoint (Vector3 point) { return new Vector3 ((point.x - 640f) / 100f, (point.y - 360f) / 100f, point.z); }

		public Vector3 WorldToScreenPoint (Vector3 point) { return new Vector3 (point.x * 100f + 640f, point.y * 100f + 360f, point.z); }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }

		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }

		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }

		public override string ToString () { return string.Format (CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z); }
	}

	public struct Quaternion
	{
		public static Quaternion identity = new Quaternion ();
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white { get { return new Color (1f, 1f, 1f, 1f); } }

		public override string ToString () { return string.Format (CultureInfo.InvariantCulture, "RGBA({0:0.##}, {1:0.##}, {2:0.##}, {3:0.##})", r, g, b, a); }
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		public static Vector3 mousePosition;

		public static bool GetKey (KeyCode code) { return Engine.key == code; }

		public static bool GetKeyDown (KeyCode code) { return Engine.key == code; }
	}

	public static class Time
	{
		public static float deltaTime { get { return Engine.frame_time; } }
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine (message); }
	}

	public static class Application
	{
		public static void OpenURL (string url) { Console.WriteLine ("open " + url); }

		public static void Quit ()
		{
			Console.WriteLine ("quit");
			Engine.quit = true;
		}
	}

	/// <summary>Kept in memory for the run; an unset key reads 0.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key) { return ints.TryGetValue (key, out int value) ? value : 0; }

		public static void SetInt (string key, int value) { ints[key] = value; }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ();

		public static int Range (int min, int max) { return random.Next (min, max); }
	}

	public static class Resources
	{
		public static Object Load (string path) { return Engine.assets.TryGetValue (path, out Object asset) ? asset : null; }
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public class RequireComponent : Attribute
	{
		public RequireComponent (Type type) { }
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Color color = Color.white;
		float fill = 1f;

		/// <summary>Clamped to 0..1, as Unity does.</summary>
		public float fillAmount { get { return fill; } set { fill = Math.Clamp (value, 0f, 1f); } }

		public override string ToString () { return base.ToString () + " color=" + color + " fillAmount=" + fill.ToString ("0.###", CultureInfo.InvariantCulture); }
	}

	public class Button : Behaviour
	{
		public bool interactable = true;

		public override string ToString () { return base.ToString () + " interactable=" + interactable; }
	}

	public class Scrollbar : Behaviour
	{
		public float value;

		public override string ToString () { return base.ToString () + " value=" + value.ToString ("0.##", CultureInfo.InvariantCulture); }
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>The new scene replaces the old one at the end of the frame.</summary>
		public static void LoadScene (string sceneName) { Engine.load (sceneName); }

		public static void LoadScene (int sceneBuildIndex) { Engine.load (Engine.build_list[sceneBuildIndex]); }
	}
}
