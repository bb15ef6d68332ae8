// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement,
// UnityEngine.SocialPlatforms and the Android bridge): only the members the game's scripts call,
// and Host, the player loop that Unity would run (not Unity API).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		public Transform transform;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Host.Objects.Add (this);
		}

		public static GameObject Find (string name)
		{
			return Host.Objects.Find (o => o.name == name);
		}

		public T GetComponent<T> ()
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T[] GetComponents<T> ()
		{
			return components.OfType<T> ().ToArray ();
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			return c;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
		public T[] GetComponents<T> () { return gameObject.GetComponents<T> (); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine (IEnumerator routine)
		{
			if (routine.MoveNext ()) {
				Host.Coroutines.Add (routine);
			}
		}
	}

	public class Transform : Component
	{
		public Vector3 position;

		public void Translate (Vector3 translation)
		{
			position = new Vector3 (position.x + translation.x, position.y + translation.y, position.z + translation.z);
		}
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 down { get { return new Vector3 (0, -1, 0); } }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public static class Mathf
	{
		public static float Sin (float f) { return (float)Math.Sin (f); }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ();
		public static int Range (int min, int max) { return random.Next (min, max); }
	}

	public static class Time
	{
		public static float time;
		public static float timeScale = 1;
		/// <summary>
		/// Every frame lasts exactly timeScale/60 seconds here, whereas Unity measures the real
		/// time between frames.
		/// </summary>
		public static float deltaTime { get { return timeScale / 60f; } }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1920 in this stub, while Unity reports the device's screen height in pixels.
		/// </summary>
		public static int height = 1920;
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		public static bool GetKeyDown (KeyCode key) { return Host.KeysDown.Contains (key); }
	}

	public static class Application
	{
		public static int targetFrameRate;
		public static void OpenURL (string url) { Console.WriteLine ("open " + url); }
		/// <summary>
		/// Here quitting only sets Host.Quit and prints, so Program's input loop stops after the
		/// current command.
		/// </summary>
		public static void Quit () { Host.Quit = true; Console.WriteLine ("quit"); }
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine (message); }
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();
		static string file;
		/// <summary>
		/// Only int values are kept in this stub, while Unity's PlayerPrefs also stores floats and
		/// strings.
		/// </summary>
		public static int GetInt (string key) { int v; return ints.TryGetValue (key, out v) ? v : 0; }
		public static void SetInt (string key, int value) { ints[key] = value; }
		public static bool HasKey (string key) { return ints.ContainsKey (key); }
		public static void DeleteAll () { ints.Clear (); }
		public static void Save () { if (file != null) System.IO.File.WriteAllLines (file, ints.Select (p => p.Key + " " + p.Value)); }

		// The host's part (not Unity API): names the file that keeps the values between starts, as the device does, and reads it.
		public static void Load (string path)
		{
			file = path;
			ints.Clear ();
			foreach (string line in System.IO.File.Exists (path) ? System.IO.File.ReadAllLines (path) : new string[0]) {
				string[] words = line.Split (' ');
				ints[words[0]] = int.Parse (words[1]);
			}
		}
	}

	public class Sprite : Object { }
	public class Canvas : Behaviour { }
	/// <summary>
	/// Play does nothing in this stub; Unity's AudioSource plays its clip.
	/// </summary>
	public class AudioSource : Behaviour { public void Play () { } }
	public class Collider2D : Behaviour { }
	public class BoxCollider2D : Collider2D { public Vector2 size; }
	public class WaitForEndOfFrame { }

	public static class Social
	{
		public static ISocialPlatform Active;
		public static ILocalUser localUser { get { return Active.localUser; } }
		public static void ReportScore (long score, string board, Action<bool> callback) { Active.ReportScore (score, board, callback); }
		public static void ReportProgress (string achievementID, double progress, Action<bool> callback) { Active.ReportProgress (achievementID, progress, callback); }
		public static void ShowLeaderboardUI () { Active.ShowLeaderboardUI (); }
	}

	public class AndroidJavaObject
	{
		readonly string className;
		readonly object[] args;
		readonly List<string> calls = new List<string> ();

		public AndroidJavaObject (string className, params object[] args)
		{
			this.className = className;
			this.args = args;
		}

		public T Call<T> (string methodName, params object[] args)
		{
			Call (methodName, args);
			return this is T ? (T)(object)this : default(T);
		}

		public void Call (string methodName, params object[] args)
		{
			calls.Add (methodName + Describe (args));
			if (methodName == "startActivity") {
				Console.WriteLine ("startActivity " + args[0]);
			}
		}

		public T GetStatic<T> (string fieldName)
		{
			if (typeof(T) == typeof(string)) {
				int cut = fieldName.IndexOf ('_');
				return (T)(object)("android.intent." + fieldName.Substring (0, cut).ToLower () + "." + fieldName.Substring (cut + 1));
			}
			return (T)(object)new AndroidJavaObject (className + "." + fieldName);
		}

		public T CallStatic<T> (string methodName, params object[] args)
		{
			return (T)(object)new AndroidJavaObject (className + "." + methodName, args);
		}

		static string Describe (object[] args)
		{
			return "(" + string.Join (", ", args.Select (a => a.ToString ())) + ")";
		}

		public override string ToString ()
		{
			return className + Describe (args) + string.Concat (calls.Select (c => "." + c));
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass (string className) : base (className) { }
	}

	// The player loop that Unity runs; not Unity API. A host registers scene layouts and runs frames.
	public static class Host
	{
		public static readonly List<GameObject> Objects = new List<GameObject> ();
		internal static readonly List<IEnumerator> Coroutines = new List<IEnumerator> ();
		internal static readonly HashSet<KeyCode> KeysDown = new HashSet<KeyCode> ();
		static readonly HashSet<KeyCode> keysPressed = new HashSet<KeyCode> ();
		static readonly Dictionary<string, Action> layouts = new Dictionary<string, Action> ();
		static readonly HashSet<(Collider2D, Collider2D)> overlaps = new HashSet<(Collider2D, Collider2D)> ();
		static string pending;
		public static string Scene;
		public static bool Quit;

		public static void Register (string scene, Action layout) { layouts[scene] = layout; }

		public static void Press (KeyCode key) { keysPressed.Add (key); }

		internal static void LoadScene (string scene)
		{
			if (layouts.ContainsKey (scene)) {
				pending = scene;
			} else {
				Console.WriteLine ("Scene '" + scene + "' is not in this build");
			}
		}

		static List<MonoBehaviour> Scripts ()
		{
			return Objects.SelectMany (o => o.GetComponents<MonoBehaviour> ()).ToList ();
		}

		static void Send (MonoBehaviour script, string message, params object[] args)
		{
			MethodInfo m = script.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) {
				return;
			}
			try {
				m.Invoke (script, args);
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
			}
		}

		public static void Frame ()
		{
			// A scene change takes effect at the next frame: the old objects, coroutines and
			// overlaps are dropped, the layout builds the new objects, and then every script gets
			// Awake, all before any gets Start.
			if (pending != null) {
				Scene = pending;
				pending = null;
				Objects.Clear ();
				Coroutines.Clear ();
				overlaps.Clear ();
				layouts[Scene] ();
				Scripts ().ForEach (s => Send (s, "Awake"));
				Scripts ().ForEach (s => Send (s, "Start"));
			}
			KeysDown.Clear ();
			KeysDown.UnionWith (keysPressed);
			keysPressed.Clear ();
			Scripts ().Where (s => s.enabled).ToList ().ForEach (s => Send (s, "Update"));
			List<BoxCollider2D> boxes = Objects.Select (o => o.GetComponent<BoxCollider2D> ()).Where (b => b != null).ToList ();
			foreach (BoxCollider2D a in boxes) {
				foreach (BoxCollider2D b in boxes) {
					if (a == b) {
						continue;
					}
					bool now = Math.Abs (a.transform.position.x - b.transform.position.x) < (a.size.x + b.size.x) / 2
						&& Math.Abs (a.transform.position.y - b.transform.position.y) < (a.size.y + b.size.y) / 2;
					// Any two overlapping BoxCollider2D boxes send OnTriggerEnter2D here, with no
					// Rigidbody2D or trigger flag needed as in Unity. Each ordered pair is stored,
					// so both colliders get the message once per entry.
					if (now && overlaps.Add ((a, b))) {
						a.GetComponents<MonoBehaviour> ().ToList ().ForEach (s => Send (s, "OnTriggerEnter2D", b));
					} else if (!now) {
						overlaps.Remove ((a, b));
					}
				}
			}
			foreach (IEnumerator routine in Coroutines.ToList ()) {
				if (!routine.MoveNext ()) {
					Coroutines.Remove (routine);
				}
			}
			Time.time += Time.deltaTime;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene (string sceneName) { Host.LoadScene (sceneName); }
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		void Authenticate (Action<bool> callback);
	}

	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ReportScore (long score, string board, Action<bool> callback);
		void ReportProgress (string achievementID, double progress, Action<bool> callback);
		void ShowLeaderboardUI ();
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite;
	}

	public class Button : Behaviour
	{
		public Image image { get { return GetComponent<Image> (); } }
	}

	public class Text : Behaviour
	{
		public string text = "";
		public Color color = new Color (0, 0, 0, 1);
	}
}
