// Stand-in for the engine: UnityEngine.Object, the base of everything that lives in a scene.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;

		/// <summary>A destroyed object compares equal to null and tests false.</summary>
		public static bool operator ==(Object a, Object b) {
			bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return o != null; }

		public static void Destroy(Object obj) { Destroy(obj, 0); }

		/// <summary>The object goes at the end of the frame, or after t seconds of game time.</summary>
		public static void Destroy(Object obj, float t) {
			// Only a GameObject can be destroyed in this stub: a component passed here throws
			// InvalidCastException, whereas Unity removes just that component.
			if (obj) { Engine.destroys.Add(new KeyValuePair<GameObject, float>((GameObject)obj, Time.timeSinceLevelLoad + t)); }
		}

		public static Object[] FindObjectsOfType(Type type) {
			// Only GameObjects are searched here, so asking for a component type finds nothing,
			// while Unity returns the loaded components of that type.
			var found = Engine.objects.Where(o => !o.destroyed && type.IsInstanceOfType(o)).ToArray();
			Array result = Array.CreateInstance(type, found.Length);
			Array.Copy(found, result, found.Length);
			return (Object[])result;
		}

		/// <summary>
		/// Clones a GameObject with its children and components into the scene. Field values are
		/// copied as they stand; a reference into the original points at its clone.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			// Only a GameObject can be cloned in this stub; Unity also clones a component passed
			// in, together with its GameObject.
			GameObject source = (GameObject)original;
			var map = new Dictionary<Object, Object>();
			GameObject clone = CloneTree(source, map);
			foreach (KeyValuePair<Object, Object> pair in map) {
				if (pair.Key is GameObject || pair.Key is Transform) { continue; }
				for (Type t = pair.Key.GetType(); t != typeof(Object); t = t.BaseType) {
					foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						if (field.Name == "gameObject" || field.Name == "started") { continue; }
						field.SetValue(pair.Value, Remap(field.GetValue(pair.Key), map));
					}
				}
			}
			clone.name = source.name + "(Clone)";
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			foreach (GameObject o in map.Values.OfType<GameObject>()) { Engine.Enter(o); }
			return clone;
		}

		static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map) {
			var clone = new GameObject(source.name, false);
			map[source] = clone;
			map[source.transform] = clone.transform;
			clone.tag = source.tag;
			clone.layer = source.layer;
			clone.transform.localPosition = source.transform.localPosition;
			clone.transform.localRotation = source.transform.localRotation;
			foreach (Component c in source.components) {
				map[c] = clone.Add((Component)Activator.CreateInstance(c.GetType()));
			}
			foreach (Transform child in source.transform.children) {
				CloneTree(child.gameObject, map).transform.parent = clone.transform;
			}
			return clone;
		}

		static object Remap(object value, Dictionary<Object, Object> map) {
			Object o = value as Object;
			if ((object)o != null && map.ContainsKey(o)) { return map[o]; }
			Array array = value as Array;
			if (array != null && typeof(Object).IsAssignableFrom(array.GetType().GetElementType())) {
				Array copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++) { copy.SetValue(Remap(copy.GetValue(i), map), i); }
				return copy;
			}
			return value;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
	}
}
