// Stand-in for the Unity engine's value types: vectors, rotations, colours and rectangles.
namespace UnityEngine {
	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) { this.x = x; this.y = y; }

		public float magnitude => (float)System.Math.Sqrt (x * x + y * y);

		public static Vector2 operator + (Vector2 a, Vector2 b) => new Vector2 (a.x + b.x, a.y + b.y);
		public static Vector2 operator - (Vector2 a, Vector2 b) => new Vector2 (a.x - b.x, a.y - b.y);
		public static Vector2 operator * (Vector2 a, float d) => new Vector2 (a.x * d, a.y * d);
		public static implicit operator Vector3 (Vector2 v) => new Vector3 (v.x, v.y, 0);
		public static implicit operator Vector2 (Vector3 v) => new Vector2 (v.x, v.y);

		public static Vector2 MoveTowards (Vector2 current, Vector2 target, float maxDistanceDelta) {
			Vector2 d = target - current;
			float m = d.magnitude;
			return m <= maxDistanceDelta || m == 0 ? target : current + d * (maxDistanceDelta / m);
		}

		public static Vector2 Lerp (Vector2 a, Vector2 b, float t) => a + (b - a) * System.Math.Clamp (t, 0f, 1f);

		public override string ToString () => string.Format (System.Globalization.CultureInfo.InvariantCulture, "({0:F2}, {1:F2})", x, y);
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	/// <summary>Empty: the stand-in ignores rotation.</summary>
	public struct Quaternion {
		public static Quaternion identity => new Quaternion ();
		/// <summary>
		/// Euler ignores its three angles and returns the same all-zero value as identity. In
		/// Unity, Euler builds the rotation, and identity has w equal to 1.
		/// </summary>
		public static Quaternion Euler (float x, float y, float z) => new Quaternion ();
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}
}
