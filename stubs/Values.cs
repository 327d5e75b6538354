// Stand-in for Unity's value types and maths: Vector3, Quaternion, Color, Rect, Mathf and Random.
using System;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) {
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b) {
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		static Vector3 Scale(Vector3 a, double d) {
			return new Vector3((float)(a.x * d), (float)(a.y * d), (float)(a.z * d));
		}

		static double Length(Vector3 a) {
			return Math.Sqrt(a.x * a.x + a.y * a.y + a.z * a.z);
		}

		// Turns from a towards b as directions, and moves the length from one to the other.
		public static Vector3 Slerp(Vector3 a, Vector3 b, float t) {
			t = Mathf.Lerp(0, 1, t);
			double la = Length(a), lb = Length(b);
			if (la == 0 || lb == 0)
				return a + Scale(b - a, t);
			double angle = Math.Acos(Math.Max(-1, Math.Min(1, (a.x * b.x + a.y * b.y + a.z * b.z) / (la * lb))));
			double sin = Math.Sin(angle);
			if (sin < 1e-6)
				return a + Scale(b - a, t);
			double length = la + (lb - la) * t;
			Vector3 direction = Scale(a, Math.Sin((1 - t) * angle) / sin / la) + Scale(b, Math.Sin(t * angle) / sin / lb);
			return Scale(direction, length);
		}

		public override string ToString() {
			return "(" + x.ToString("0.##") + ", " + y.ToString("0.##") + ", " + z.ToString("0.##") + ")";
		}
	}

	public struct Quaternion {
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		// Degrees, turned about z, then x, then y.
		public static Quaternion Euler(float x, float y, float z) {
			double r = Math.PI / 360;
			Quaternion qx = new Quaternion((float)Math.Sin(x * r), 0, 0, (float)Math.Cos(x * r));
			Quaternion qy = new Quaternion(0, (float)Math.Sin(y * r), 0, (float)Math.Cos(y * r));
			Quaternion qz = new Quaternion(0, 0, (float)Math.Sin(z * r), (float)Math.Cos(z * r));
			return qy * qx * qz;
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) {
			return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v) {
			Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
			return new Vector3(r.x, r.y, r.z);
		}

		public static Quaternion Lerp(Quaternion a, Quaternion b, float t) {
			t = Mathf.Lerp(0, 1, t);
			float s = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w < 0 ? -t : t;
			Quaternion q = new Quaternion(a.x * (1 - t) + b.x * s, a.y * (1 - t) + b.y * s, a.z * (1 - t) + b.z * s, a.w * (1 - t) + b.w * s);
			float n = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion(q.x / n, q.y / n, q.z / n, q.w / n);
		}
	}

	public struct Color {
		/// <summary>
		/// Only the alpha channel exists in this stub, while Unity's Color also has r, g and b.
		/// </summary>
		public float a;
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public static class Mathf {
		public static float Lerp(float a, float b, float t) {
			return a + (b - a) * Math.Max(0, Math.Min(1, t));
		}

		public static float Min(float a, float b) {
			return Math.Min(a, b);
		}

		public static float Round(float f) {
			return (float)Math.Round(f);
		}
	}

	public static class Random {
		static System.Random random = new System.Random();

		public static int Range(int min, int max) {
			return random.Next(min, max);
		}

		public static float Range(float min, float max) {
			// This stub never returns max, since NextDouble stays below 1, while Unity's float
			// Range can return max.
			return min + (float)random.NextDouble() * (max - min);
		}
	}
}
