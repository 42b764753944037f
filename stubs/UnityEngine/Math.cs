// Stand-in for the Unity engine's math types (UnityEngine.Vector2, Vector3, Quaternion, Color,
// Mathf): only the members that the game's scripts and the Player use.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		// As in Unity, a Vector2 becomes a Vector3 with z 0, and a Vector3 drops its z.
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0f);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y) : this(x, y, 0f) { }
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * t;
		public static float Distance(Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}
		public static Vector3 Scale(Vector3 a, Vector3 b) => new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
	}

	/// <summary>
	/// Kept as Euler angles in degrees. Turns are composed by adding their angles, which is exact
	/// for turns about one axis, the z turns that a 2D game makes.
	/// </summary>
	public struct Quaternion
	{
		private Vector3 euler;

		public static Quaternion identity => new Quaternion();

		public static Quaternion Euler(float x, float y, float z) => new Quaternion { euler = new Vector3(x, y, z) };

		/// <summary>Each angle within 0 to 360, as Unity reports them.</summary>
		public Vector3 eulerAngles => new Vector3(Wrap(euler.x), Wrap(euler.y), Wrap(euler.z));

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion { euler = a.euler + b.euler };

		internal Quaternion Inverse() => new Quaternion { euler = euler * -1f };

		/// <summary>Turns a point about z, the one axis that the 2D scenes turn about.</summary>
		internal Vector3 Turn(Vector3 v)
		{
			double r = euler.z * Math.PI / 180.0;
			return new Vector3((float)(v.x * Math.Cos(r) - v.y * Math.Sin(r)), (float)(v.x * Math.Sin(r) + v.y * Math.Cos(r)), v.z);
		}

		private static float Wrap(float a) => ((a % 360f) + 360f) % 360f;
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public static class Mathf
	{
		public static float Abs(float f) => Math.Abs(f);

		public static float Min(params float[] values)
		{
			float min = values.Length > 0 ? values[0] : 0f;
			foreach (float v in values) min = Math.Min(min, v);
			return min;
		}

		/// <summary>t is held within 0 to 1.</summary>
		public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);

		public static int CeilToInt(float f) => (int)Math.Ceiling(f);
	}
}
