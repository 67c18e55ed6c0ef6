// Stand-in for the Unity engine, which can't be had here: only the members the scripts call,
// and the frame loop with which a host runs a scene built in code.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// The host's part: an empty scene, and one frame at a time.
	/// </summary>
	public static class Engine
	{
		public static List<GameObject> objects = new List<GameObject> ();
		internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();
		static List<(MonoBehaviour behaviour, string methodName, float time)> invokes = new List<(MonoBehaviour, string, float)> ();
		static float time;

		public static void NewScene () {
			objects.Clear ();
			behaviours.Clear ();
			invokes.Clear ();
			time = 0;
			Input.held.Clear ();
			Application.requestedLevel = null;
		}

		/// <summary>
		/// Start once on each behaviour of an active object before its first Update, then Update,
		/// then the Invoke calls that fell due. Keys held for this frame are let go after it.
		/// </summary>
		public static void Frame (float deltaTime) {
			Time.deltaTime = deltaTime;
			time += deltaTime;
			List<MonoBehaviour> live = behaviours.Where (b => b.gameObject.activeInHierarchy).ToList ();
			foreach (MonoBehaviour b in live.Where (b => !b.started)) {
				b.started = true;
				Call (b, "Start");
			}
			foreach (MonoBehaviour b in live)
				Call (b, "Update");
			foreach (var due in invokes.Where (i => i.time <= time).ToList ()) {
				invokes.Remove (due);
				Call (due.behaviour, due.methodName);
			}
			Input.held.Clear ();
		}

		internal static void Invoke (MonoBehaviour behaviour, string methodName, float seconds) {
			invokes.Add ((behaviour, methodName, time + seconds));
		}

		// Scripts declare Start, Update and invoked methods private: they are found by name.
		static void Call (MonoBehaviour behaviour, string methodName) {
			MethodInfo method = behaviour.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke (behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	public class GameObject
	{
		public string name;
		public Transform transform;
		bool active = true;
		List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add (this);
		}

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value) {
			active = value;
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add (component);
			if (component is MonoBehaviour behaviour)
				Engine.behaviours.Add (behaviour);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T> ().FirstOrDefault ();
		}

		/// <summary>
		/// A path of names from a root object down; active objects only, null when none matches.
		/// </summary>
		public static GameObject Find (string name) {
			string[] path = name.Split ('/');
			foreach (GameObject root in Engine.objects.Where (o => o.transform.parent == null && o.name == path[0])) {
				Transform found = root.transform;
				for (int i = 1; i < path.Length && found != null; i++)
					found = found.children.Find (c => c.gameObject.name == path[i]);
				if (found != null && found.gameObject.activeInHierarchy)
					return found.gameObject;
			}
			return null;
		}
	}

	public class Transform
	{
		public GameObject gameObject;
		public Transform parent { get; private set; }
		internal List<Transform> children = new List<Transform> ();
		public Vector3 position;

		public Transform transform {
			get { return this; }
		}

		public void SetParent (Transform newParent) {
			parent?.children.Remove (this);
			parent = newParent;
			newParent?.children.Add (this);
		}

		public Transform GetChild (int index) {
			return children[index];
		}
	}

	public class Component
	{
		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void Invoke (string methodName, float time) {
			Engine.Invoke (this, methodName, time);
		}

		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation) {
			GameObject copy = new GameObject (original.name);
			copy.SetActive (original.activeInHierarchy);
			copy.transform.position = position;
			return copy;
		}
	}

	public class Animation : Component
	{
		// The clips playing, in the order started.
		public List<string> playing = new List<string> ();
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState> ();

		public AnimationState this[string name] {
			get {
				if (!states.ContainsKey (name))
					states[name] = new AnimationState ();
				return states[name];
			}
		}

		// As by default: stops the other clips on the clip's layer.
		public void Play (string animation) {
			playing.RemoveAll (p => this[p].layer == this[animation].layer);
			playing.Add (animation);
		}
	}

	public class AnimationState
	{
		public int layer;
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public override string ToString () {
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	public struct Quaternion
	{
		public static Quaternion identity;
	}

	public static class Random
	{
		/// <summary>
		/// min inclusive, max exclusive; with min above max, from max + 1 up to min.
		/// </summary>
		public static int Range (int min, int max) {
			return min <= max ? System.Random.Shared.Next (min, max) : max + 1 + System.Random.Shared.Next (min - max);
		}
	}

	/// <summary>
	/// Kept in PlayerPrefs.txt in the working directory, one KEY=VALUE a line.
	/// </summary>
	public static class PlayerPrefs
	{
		const string path = "PlayerPrefs.txt";

		static Dictionary<string, int> Load () {
			if (!File.Exists (path))
				return new Dictionary<string, int> ();
			return File.ReadLines (path).Where (l => l.Contains ('=')).Select (l => l.Split ('=', 2))
				.ToDictionary (p => p[0].Trim (), p => int.Parse (p[1]));
		}

		public static int GetInt (string key, int defaultValue) {
			return Load ().TryGetValue (key, out int value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value) {
			Dictionary<string, int> prefs = Load ();
			prefs[key] = value;
			File.WriteAllLines (path, prefs.Select (p => p.Key + "=" + p.Value));
		}
	}

	public enum KeyCode { Escape, RightArrow, LeftArrow }

	public static class Input
	{
		internal static HashSet<KeyCode> held = new HashSet<KeyCode> ();

		/// <summary>
		/// Holds the key down for the next frame only.
		/// </summary>
		public static void HoldKey (KeyCode key) {
			held.Add (key);
		}

		public static bool GetKey (KeyCode key) {
			return held.Contains (key);
		}

		// A key is held for one frame, so that frame is its first.
		public static bool GetKeyDown (KeyCode key) {
			return held.Contains (key);
		}
	}

	public static class Application
	{
		/// <summary>
		/// The scene last asked for, for the host to load.
		/// </summary>
		public static string requestedLevel;

		public static void LoadLevel (string name) {
			requestedLevel = name;
		}
	}

	public static class Time
	{
		public static float deltaTime;
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}

namespace UnityEngine.Advertisements
{
	// The ad service is not rebuilt: FakeLoadingAds only imports this namespace.
	public static class Advertisement
	{
	}
}
