// Stand-in for the engine: Time, Input, Random, Mathf, Screen, Debug and Application.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public static class Time {
		public static float timeScale = 1;
		/// <summary>The frame's length in game time: 0 while paused.</summary>
		public static float deltaTime { get { return Engine.frameLength * timeScale; } }
		/// <summary>The host's simulated real time: it runs on while timeScale is 0.</summary>
		public static float realtimeSinceStartup { get; internal set; }
		public static float timeSinceLevelLoad { get; internal set; }
	}

	public static class Input {
		internal static HashSet<string> held = new HashSet<string>(), down = new HashSet<string>();
		public static Vector3 mousePosition { get; internal set; }
		public static bool GetKey(string name) { return held.Contains(name); }
		/// <summary>True only in the frame the key went down.</summary>
		public static bool GetKeyDown(string name) { return down.Contains(name); }
		public static bool GetMouseButton(int button) { return held.Contains("mouse" + button); }
	}

	public static class Random {
		static System.Random generator = new System.Random();
		/// <summary>Seeds the rolls, so that a run can be repeated.</summary>
		public static void InitState(int seed) { generator = new System.Random(seed); }
		/// <summary>From min up to max, max excluded.</summary>
		public static int Range(int min, int max) { return max <= min ? min : generator.Next(min, max); }
		/// <summary>From min up to max, both included.</summary>
		public static float Range(float min, float max) { return min + (max - min) * (float)(generator.Next(0, int.MaxValue) / (double)(int.MaxValue - 1)); }
	}

	public static class Mathf {
		public static float Sqrt(float f) { return (float)Math.Sqrt(f); }
		public static float Abs(float f) { return Math.Abs(f); }
		public static float Pow(float f, float p) { return (float)Math.Pow(f, p); }
	}

	public static class Screen {
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public static class Debug {
		public static void Log(object message) { Console.Error.WriteLine(message); }
	}

	public static class Application {
		/// <summary>At the end of the frame the scene is cleared and the level is built.</summary>
		public static void LoadLevel(int index) { Engine.pendingLevel = index; }
	}
}
