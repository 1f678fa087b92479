// Stand-in for the UnityEngine game engine: the vectors, rotations, rects and numbers the game's scripts use.
// It renders nothing; it does the arithmetic as the engine would.
using System;

namespace UnityEngine
{
	public struct Vector2 {

		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static Vector2 operator - (Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
	}

	public struct Vector3 {

		public float x, y, z;

		public static readonly Vector3 zero = new Vector3(0, 0, 0);
		public static readonly Vector3 up = new Vector3(0, 1, 0);

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public override string ToString () {
			return string.Format("({0:0.0}, {1:0.0}, {2:0.0})", x, y, z);
		}
	}

	public struct Quaternion {

		public float x, y, z, w;

		public static readonly Quaternion identity = new Quaternion(0, 0, 0, 1);

		public Quaternion (float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		/// <summary>
		/// Degrees, applied as the engine does: around z, then x, then y.
		/// </summary>
		public static Quaternion Euler (float x, float y, float z) {
			return AngleAxis(y, Vector3.up) * AngleAxis(x, new Vector3(1, 0, 0)) * AngleAxis(z, new Vector3(0, 0, 1));
		}

		/// <summary>
		/// The axis is divided by its own length, so a zero axis gives non-finite x, y and z in
		/// this stub, while the engine returns the identity rotation for a zero axis.
		/// </summary>
		public static Quaternion AngleAxis (float angle, Vector3 axis) {
			double half = angle * Math.PI / 360.0;
			float length = (float)Math.Sqrt(axis.x * axis.x + axis.y * axis.y + axis.z * axis.z);
			float s = (float)Math.Sin(half) / length;
			return new Quaternion(axis.x * s, axis.y * s, axis.z * s, (float)Math.Cos(half));
		}

		public static Quaternion Inverse (Quaternion q) {
			return new Quaternion(-q.x, -q.y, -q.z, q.w);
		}

		public static Quaternion operator * (Quaternion a, Quaternion b) {
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}
	}

	public struct Rect {

		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public float xMin { get { return x; } }
		public float xMax { get { return x + width; } }
		public float yMin { get { return y; } }
		public float yMax { get { return y + height; } }

		public static bool operator == (Rect a, Rect b) {
			return a.x == b.x && a.y == b.y && a.width == b.width && a.height == b.height;
		}

		public static bool operator != (Rect a, Rect b) {
			return !(a == b);
		}

		public override bool Equals (object other) {
			return other is Rect && this == (Rect)other;
		}

		public override int GetHashCode () {
			return HashCode.Combine(x, y, width, height);
		}
	}

	public static class Mathf {

		public const float Rad2Deg = 57.29578f;

		public static float Log (float f, float p) {
			return (float)Math.Log(f, p);
		}
	}

	public static class Random {

		static System.Random generator = new System.Random();

		public static void InitState (int seed) {
			generator = new System.Random(seed);
		}

		/// <summary>
		/// max is left out; where max is not above min, min comes back.
		/// </summary>
		public static int Range (int min, int max) {
			return max > min ? generator.Next(min, max) : min;
		}

		/// <summary>
		/// Both ends can come back.
		/// </summary>
		public static float Range (float min, float max) {
			return min + (max - min) * generator.Next(0, (1 << 24) + 1) / (float)(1 << 24);
		}
	}
}
