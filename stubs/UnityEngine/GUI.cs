// Stand-in for the engine: immediate-mode GUI. Nothing is drawn; each box and button is recorded for the host.
namespace UnityEngine {
	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public class GUIStyle {
		public int fontSize;
	}

	public class GUISkin {
		public GUIStyle button = new GUIStyle(), box = new GUIStyle(), label = new GUIStyle();
	}

	public static class GUI {
		public static GUISkin skin = new GUISkin();

		public static void Box(Rect position, string text) { Engine.drawn.Add("[box] " + text); }

		/// <summary>True once, for the click the host queued, on the first button whose label starts with it.</summary>
		public static bool Button(Rect position, string text) {
			Engine.drawn.Add("[button] " + text);
			if (Engine.click == null || !text.StartsWith(Engine.click)) { return false; }
			Engine.click = null;
			return true;
		}
	}
}
