// Stand-in for the engine: UnityEngine.Vector3, with the members the scripts call and a few the stand-in needs.
using System;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 down { get { return new Vector3(0, -1, 0); } }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		/// <summary>
		/// Vectors shorter than 1e-6 give zero here; Unity's cut-off is 1e-5.
		/// </summary>
		public Vector3 normalized { get { float m = magnitude; return m < 1e-6f ? zero : this / m; } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator *(float d, Vector3 a) { return a * d; }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
		/// <summary>
		/// Components are compared exactly here; Unity's == counts two vectors as equal when their
		/// difference is tiny, so near-zero directions, as in Transform.LookAt, compare
		/// differently.
		/// </summary>
		public static bool operator ==(Vector3 a, Vector3 b) { return a.x == b.x && a.y == b.y && a.z == b.z; }
		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals(object other) { return other is Vector3 && this == (Vector3)other; }
		public override int GetHashCode() { return HashCode.Combine(x, y, z); }
		public override string ToString() { return string.Format("({0:0.00}, {1:0.00}, {2:0.00})", x, y, z); }

		public static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
		public static Vector3 Cross(Vector3 a, Vector3 b) { return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
		public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }

		/// <summary>
		/// Turns current toward target by at most maxRadiansDelta, and moves its length toward the
		/// target's by at most maxMagnitudeDelta. A zero vector on either side leaves the direction.
		/// </summary>
		public static Vector3 RotateTowards(Vector3 current, Vector3 target, float maxRadiansDelta, float maxMagnitudeDelta) {
			float from = current.magnitude, to = target.magnitude;
			float length = from + Math.Clamp(to - from, -maxMagnitudeDelta, maxMagnitudeDelta);
			if (from < 1e-6f || to < 1e-6f) { return current.normalized * length; }
			Vector3 a = current / from, b = target / to;
			double angle = Math.Acos(Math.Clamp(Dot(a, b), -1f, 1f));
			if (angle <= maxRadiansDelta) { return b * length; }
			Vector3 axis = Cross(a, b);
			if (axis.magnitude < 1e-6f) { Vector3 pick = Math.Abs(a.z) < 0.9f ? forward : up; axis = pick - a * Dot(a, pick); }
			axis = axis.normalized;
			return (a * (float)Math.Cos(maxRadiansDelta) + Cross(axis, a) * (float)Math.Sin(maxRadiansDelta)) * length;
		}
	}
}
