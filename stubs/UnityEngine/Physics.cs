// Stand-in for the engine: contacts between sphere colliders, and placeholder audio (no sound is played).
using System.Collections.Generic;

namespace UnityEngine {
	public class Collision {
		public GameObject gameObject;
	}

	public class SphereCollider : Component {
		public float radius = 0.5f;
	}

	public static class Physics {
		internal static HashSet<int> ignored = new HashSet<int>();
		/// <summary>Keeps objects on the two layers from touching (the project's settings).</summary>
		public static void IgnoreLayerCollision(int layer1, int layer2) { ignored.Add(layer1 * 32 + layer2); ignored.Add(layer2 * 32 + layer1); }
	}

	public class AudioClip : Object {
		public float length { get; private set; }
		/// <summary>A blank placeholder clip of the given length in seconds.</summary>
		public AudioClip(string name, float length) { this.name = name; this.length = length; }
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
	}
}
