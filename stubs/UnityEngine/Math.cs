// Stand-in for the Unity engine (not Unity's code): vectors, rotations and the small maths the
// scripts call, handed on to System.Numerics and System.Random.
using System;
using N = System.Numerics;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0f); }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		internal Vector3(N.Vector3 v) : this(v.X, v.Y, v.Z) { }
		internal N.Vector3 n { get { return new N.Vector3(x, y, z); } }
		internal Vector3 inverse { get { return new Vector3(N.Vector3.One / n); } }

		public static Vector3 one { get { return new Vector3(1f, 1f, 1f); } }
		public static Vector3 forward { get { return new Vector3(0f, 0f, 1f); } }
		public static Vector3 up { get { return new Vector3(0f, 1f, 0f); } }
		public static Vector3 right { get { return new Vector3(1f, 0f, 0f); } }
		public float magnitude { get { return n.Length(); } }

		public static Vector3 Scale(Vector3 a, Vector3 b) { return new Vector3(a.n * b.n); }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.n + b.n); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.n - b.n); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.n * d); }
		public static Vector3 operator *(float d, Vector3 a) { return new Vector3(a.n * d); }
	}

	// Unity's conventions: Euler angles in degrees, applied about z, then x, then y.
	public struct Quaternion
	{
		public float x, y, z, w;

		Quaternion(N.Quaternion q) { x = q.X; y = q.Y; z = q.Z; w = q.W; }
		N.Quaternion n { get { return new N.Quaternion(x, y, z, w); } }

		public static Quaternion identity { get { return new Quaternion(N.Quaternion.Identity); } }

		public static Quaternion Euler(float x, float y, float z) { return new Quaternion(N.Quaternion.CreateFromYawPitchRoll(y * Mathf.Deg2Rad, x * Mathf.Deg2Rad, z * Mathf.Deg2Rad)); }
		public static Quaternion AngleAxis(float angle, Vector3 axis) { return new Quaternion(N.Quaternion.CreateFromAxisAngle(N.Vector3.Normalize(axis.n), angle * Mathf.Deg2Rad)); }
		public static Quaternion Inverse(Quaternion q) { return new Quaternion(N.Quaternion.Inverse(q.n)); }
		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) { return new Quaternion(N.Quaternion.Slerp(a.n, b.n, Mathf.Clamp01(t))); }
		public static Quaternion operator *(Quaternion a, Quaternion b) { return new Quaternion(a.n * b.n); }
		public static Vector3 operator *(Quaternion q, Vector3 v) { return new Vector3(N.Vector3.Transform(v.n, q.n)); }

		// The rotation that turns the z axis to forward, keeping y as near to up as it can; none for a
		// zero vector, as Unity does.
		public static Quaternion LookRotation(Vector3 forward)
		{
			if (forward.magnitude == 0f) return identity;
			N.Vector3 f = N.Vector3.Normalize(forward.n), side = N.Vector3.Cross(N.Vector3.UnitY, f);
			N.Vector3 r = side.LengthSquared() > 1e-9f ? N.Vector3.Normalize(side) : N.Vector3.UnitX, u = N.Vector3.Cross(f, r);
			return new Quaternion(N.Quaternion.CreateFromRotationMatrix(new N.Matrix4x4(r.X, r.Y, r.Z, 0f, u.X, u.Y, u.Z, 0f, f.X, f.Y, f.Z, 0f, 0f, 0f, 0f, 1f)));
		}

		public Vector3 eulerAngles
		{
			get
			{
				float ex = MathF.Asin(Math.Clamp(2f * (w * x - y * z), -1f, 1f));
				float ey = MathF.Atan2(2f * (x * z + w * y), 1f - 2f * (x * x + y * y));
				float ez = MathF.Atan2(2f * (x * y + w * z), 1f - 2f * (x * x + z * z));
				return new Vector3(Degrees(ex), Degrees(ey), Degrees(ez));
			}
		}

		static float Degrees(float radians)
		{
			float degrees = radians * Mathf.Rad2Deg % 360f;
			return degrees < 0f ? degrees + 360f : degrees;
		}
	}

	public static class Mathf
	{
		public const float Deg2Rad = MathF.PI / 180f, Rad2Deg = 180f / MathF.PI;

		public static float Clamp01(float value) { return Math.Clamp(value, 0f, 1f); }
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color cyan { get { return new Color(0f, 1f, 1f, 1f); } }
	}
}
