// Stand-in for the engine: the host side. It does the engine's player loop for the example program
// and the tests: scene objects and prefabs, scenes by index, frames, input, and what GUI drew.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		public const float frameLength = 0.02f;
		/// <summary>What GUI drew in the last frame, "[box] text" or "[button] text".</summary>
		public static List<string> drawn = new List<string>();
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<KeyValuePair<GameObject, float>> destroys = new List<KeyValuePair<GameObject, float>>();
		internal static int pendingLevel = -1;
		internal static string click;
		static Dictionary<int, Action> scenes = new Dictionary<int, Action>();
		static HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();
		static Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>Empties the scene, the registered scenes, the layer settings, time and input.</summary>
		public static void Reset() {
			LoadLevel(-1);
			scenes.Clear();
			Physics.ignored.Clear();
			Time.timeScale = 1;
			Time.realtimeSinceStartup = 0;
			Input.held.Clear();
			Input.down.Clear();
			Input.mousePosition = Vector3.zero;
			drawn.Clear();
			click = null;
		}

		public static void Register(int index, Action build) { scenes[index] = build; }

		/// <summary>Clears the scene and builds the one registered under index.</summary>
		public static void LoadLevel(int index) {
			foreach (GameObject o in objects) { o.destroyed = true; }
			objects.Clear();
			destroys.Clear();
			touching.Clear();
			pendingLevel = -1;
			Time.timeSinceLevelLoad = 0;
			if (scenes.ContainsKey(index)) { scenes[index](); }
		}

		/// <summary>A template that scripts instantiate: never found, updated or touched.</summary>
		public static GameObject Prefab(string name) { return new GameObject(name, false); }

		public static IEnumerable<GameObject> Live { get { return objects.Where(o => !o.destroyed).ToList(); } }

		public static void Press(string key) { Input.held.Add(key); Input.down.Add(key); }
		public static void Release(string key) { Input.held.Remove(key); }
		public static void MoveMouse(float x, float y) { Input.mousePosition = new Vector3(x, y, 0); }
		/// <summary>The next frame clicks the first button whose label starts with label.</summary>
		public static void Click(string label) { click = label; }

		public static void Run(float seconds) {
			for (int i = 0; i < Math.Round(seconds / frameLength); i++) { Step(); }
		}

		/// <summary>One frame: Start, contacts, Update, LateUpdate, OnGUI, destroys, a level load.</summary>
		public static void Step() {
			Time.realtimeSinceStartup += frameLength;
			Time.timeSinceLevelLoad += Time.deltaTime;
			foreach (MonoBehaviour b in Behaviours(false)) { b.started = true; Send(b, "Start"); }
			Contacts();
			foreach (MonoBehaviour b in Behaviours(true)) { Send(b, "Update"); }
			foreach (MonoBehaviour b in Behaviours(true)) { Send(b, "LateUpdate"); }
			drawn.Clear();
			foreach (MonoBehaviour b in Behaviours(true)) { Send(b, "OnGUI"); }
			click = null;
			Input.down.Clear();
			var due = destroys.Where(d => d.Value <= Time.timeSinceLevelLoad).ToList();
			destroys.RemoveAll(due.Contains);
			foreach (var d in due) { Kill(d.Key); }
			if (pendingLevel >= 0) { LoadLevel(pendingLevel); }
		}

		static List<MonoBehaviour> Behaviours(bool started) {
			return objects.Where(o => !o.destroyed).SelectMany(o => o.components).OfType<MonoBehaviour>().Where(b => b.enabled && b.started == started).ToList();
		}

		/// <summary>Sends OnCollisionEnter to both sides of each new contact between colliders.</summary>
		static void Contacts() {
			var bodies = objects.Where(o => !o.destroyed).Select(o => o.GetComponent<SphereCollider>()).Where(c => c != null).ToList();
			var now = new HashSet<(GameObject, GameObject)>();
			for (int i = 0; i < bodies.Count; i++) {
				for (int j = i + 1; j < bodies.Count; j++) {
					GameObject a = bodies[i].gameObject, b = bodies[j].gameObject;
					if (Physics.ignored.Contains(a.layer * 32 + b.layer)) { continue; }
					if (Vector3.Distance(a.transform.position, b.transform.position) < bodies[i].radius + bodies[j].radius) { now.Add((a, b)); }
				}
			}
			var fresh = now.Where(p => !touching.Contains(p)).ToList();
			touching = now;
			foreach (var pair in fresh) {
				Hit(pair.Item1, pair.Item2);
				Hit(pair.Item2, pair.Item1);
			}
		}

		static void Hit(GameObject self, GameObject other) {
			var collision = new Collision { gameObject = other };
			foreach (MonoBehaviour b in self.components.OfType<MonoBehaviour>().ToList()) { Send(b, "OnCollisionEnter", collision); }
		}

		static void Kill(GameObject o) {
			o.destroyed = true;
			objects.Remove(o);
			if (o.transform.parent != null) { o.transform.parent.children.Remove(o.transform); }
			foreach (Transform child in o.transform.children.ToList()) { Kill(child.gameObject); }
		}

		internal static void Enter(GameObject o) {
			o.inScene = true;
			objects.Add(o);
			foreach (Component c in o.components.ToList()) { Send(c, "Awake"); }
		}

		/// <summary>Calls a message where the class has it. An exception is written to standard error and the frame goes on.</summary>
		internal static void Send(Component c, string message, Collision collision = null) {
			MethodInfo m;
			if (!messages.TryGetValue((c.GetType(), message), out m)) {
				m = messages[(c.GetType(), message)] = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			}
			if (m == null) { return; }
			try {
				m.Invoke(c, m.GetParameters().Length == 0 ? null : new object[] { collision });
			} catch (TargetInvocationException e) {
				Console.Error.WriteLine(c.GetType().Name + "." + message + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
		}
	}
}
