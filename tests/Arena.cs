using System.Linq;
using UnityEngine;

/// <summary>
/// Loads the example's scenes, or places its prefabs in a scene, through the stand-in's host side.
/// </summary>
static class Arena {
	/// <summary>The scene built under level, with the rolls seeded.</summary>
	public static void Load(int level, int seed = 1) {
		Engine.Reset();
		UnityEngine.Random.InitState(seed);
		Scenes.Register();
		Engine.LoadLevel(level);
	}

	/// <summary>A scene with only the HUD's object and its shop, which Health and the bullets read.</summary>
	public static Upgrades Empty() {
		Load(-1);
		return new GameObject("Death Sentences").AddComponent<Upgrades>();
	}

	/// <summary>Switches off the scene's waves and spawners, so that only what a test places fights.</summary>
	public static void Quiet() {
		foreach (GameObject o in Engine.Live) {
			foreach (MonoBehaviour b in new MonoBehaviour[] { o.GetComponent<WaveArenaLoader>(), o.GetComponent<Spawnerofspawners>(), o.GetComponent<OverallSpawnerStory>() }) {
				if (b != null) { b.enabled = false; }
			}
		}
	}

	public static Upgrades Shop { get { return GameObject.Find("Death Sentences").GetComponent<Upgrades>(); } }

	public static GameObject Place(GameObject prefab, float x, float y, float yaw = 0) {
		return (GameObject)Object.Instantiate(prefab, new Vector3(x, y, 0), Quaternion.Euler(0, yaw, 0));
	}

	/// <summary>Something to hunt: a bare object on a layer, with nothing to hit.</summary>
	public static GameObject Bait(int layer, float x, float y) {
		GameObject o = new GameObject("Bait");
		o.layer = layer;
		o.transform.position = new Vector3(x, y, 0);
		return o;
	}

	public static int Count(string name) { return Engine.Live.Count(o => o.name == name); }

	/// <summary>Enemies that stand on their own: a snake's segments are counted with their head.</summary>
	public static int Enemies() { return Engine.Live.Count(o => o.layer == 8 && o.transform.parent == null); }

	public static void Clear(int layer) {
		foreach (GameObject o in Engine.Live.Where(o => o.layer == layer)) { Object.Destroy(o); }
	}

	public static bool Drew(string text) { return Engine.drawn.Any(d => d.Contains(text)); }

	public static void Key(string key) {
		Engine.Press(key);
		Engine.Step();
		Engine.Release(key);
	}

	public static void Click(string label) {
		Engine.Click(label);
		Engine.Step();
	}
}
