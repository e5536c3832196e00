// Stand-in for the engine: UnityEngine.GameObject.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public sealed class GameObject : Object {
		public string tag = "Untagged";
		public int layer;
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool inScene;

		/// <summary>A new GameObject is in the scene, as in the engine; Engine.Prefab makes templates.</summary>
		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene) {
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			if (inScene) { Engine.Enter(this); }
		}

		internal Component Add(Component c) {
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		/// <summary>
		/// Adds a component. A null public array of GameObjects becomes an empty array, as the
		/// serializer leaves it. On an object in the scene, Awake runs at once.
		/// </summary>
		public T AddComponent<T>() where T : Component, new() {
			T c = (T)Add(new T());
			foreach (var field in typeof(T).GetFields()) {
				if (field.FieldType == typeof(GameObject[]) && field.GetValue(c) == null) { field.SetValue(c, new GameObject[0]); }
			}
			if (inScene) { Engine.Send(c, "Awake"); }
			return c;
		}

		public T GetComponent<T>() where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		public static GameObject Find(string name) {
			return Engine.objects.FirstOrDefault(o => !o.destroyed && o.name == name);
		}

		public static GameObject FindWithTag(string tag) {
			return Engine.objects.FirstOrDefault(o => !o.destroyed && o.tag == tag);
		}
	}
}
