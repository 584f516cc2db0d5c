// Stand-in for Unity's value types and helpers: Vector2, Vector3, Quaternion (turns about z
// only), Color, Random, Time, Screen and Debug.
using System;

namespace UnityEngine {

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static Vector2 operator + (Vector2 a, Vector2 b) {
			return new Vector2 (a.x + b.x, a.y + b.y);
		}

		public static implicit operator Vector3 (Vector2 v) {
			return new Vector3 (v.x, v.y, 0);
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public Vector3 (float x, float y) : this (x, y, 0) {
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b) {
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static implicit operator Vector2 (Vector3 v) {
			return new Vector2 (v.x, v.y);
		}
	}

	public struct Quaternion {
		float angle;

		public static Quaternion identity { get { return new Quaternion (); } }

		public Vector3 eulerAngles { get { return new Vector3 (0, 0, (angle % 360 + 360) % 360); } }

		public static Quaternion Euler (float x, float y, float z) {
			return new Quaternion { angle = z };
		}

		public static Quaternion Inverse (Quaternion q) {
			return new Quaternion { angle = -q.angle };
		}

		public static Quaternion operator * (Quaternion a, Quaternion b) {
			return new Quaternion { angle = a.angle + b.angle };
		}

		public static Vector3 operator * (Quaternion q, Vector3 v) {
			double r = q.angle * Math.PI / 180, cos = Math.Cos (r), sin = Math.Sin (r);
			return new Vector3 ((float) (v.x * cos - v.y * sin), (float) (v.x * sin + v.y * cos), v.z);
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public Color (float r, float g, float b) : this (r, g, b, 1) {
		}

		public static Color operator + (Color x, Color y) {
			return new Color (x.r + y.r, x.g + y.g, x.b + y.b, x.a + y.a);
		}

		public static Color operator - (Color x, Color y) {
			return new Color (x.r - y.r, x.g - y.g, x.b - y.b, x.a - y.a);
		}

		// Equal within rounding, as in Unity.
		public static bool operator == (Color x, Color y) {
			Color d = x - y;
			return d.r * d.r + d.g * d.g + d.b * d.b + d.a * d.a < 1e-10f;
		}

		public static bool operator != (Color x, Color y) {
			return !(x == y);
		}

		public override bool Equals (object other) {
			return other is Color c && this == c;
		}

		public override int GetHashCode () {
			return 0;
		}
	}

	public static class Random {
		static readonly System.Random random = new System.Random ();

		public static int Range (int minInclusive, int maxExclusive) {
			return random.Next (minInclusive, maxExclusive);
		}
	}

	public static class Time {
		internal static double now;

		public static float time { get { return (float) now; } }
		/// <summary>
		/// Every frame lasts a fixed 0.02 s times timeScale here, unlike Unity, where deltaTime is
		/// the measured time of the last frame.
		/// </summary>
		public static float deltaTime { get { return 0.02f * timeScale; } }
		public static float timeScale { get; set; } = 1;
	}

	public enum ScreenOrientation { Portrait, LandscapeLeft }

	public static class Screen {
		public static ScreenOrientation orientation { get; set; }
	}

	public static class Debug {
		public static void Log (object message) {
			// Prints to standard output, where Unity writes to its console and log instead.
			Console.WriteLine (message);
		}
	}
}
