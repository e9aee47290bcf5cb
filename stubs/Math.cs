// Stand-in for the game engine's math types (no registry serves the engine): vectors,
// quaternions, colours, Mathf and Random, with only the members the scripts and host call.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;

		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
	}

	public struct Vector3
	{
		public float x;

		public float y;

		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		/// <summary>
		/// Any axis other than 0 or 1 gives z in this stub, unlike Unity, which throws for an index
		/// outside 0 to 2.
		/// </summary>
		public float this[int axis] => axis == 0 ? x : axis == 1 ? y : z;

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

		public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Mathf.Clamp(t, 0f, 1f);
	}

	public struct Quaternion
	{
		public float x;

		public float y;

		public float z;

		public float w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		static Quaternion Axis(float degrees, float ax, float ay, float az)
		{
			double half = degrees * Math.PI / 360;
			float s = (float)Math.Sin(half);
			return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(half));
		}

		/// <summary>Rotates about z, then x, then y (degrees).</summary>
		public static Quaternion Euler(float x, float y, float z) => Axis(y, 0, 1, 0) * Axis(x, 1, 0, 0) * Axis(z, 0, 0, 1);

		public static Quaternion Inverse(Quaternion q) => new Quaternion(-q.x, -q.y, -q.z, q.w);

		/// <summary>The angles that Euler takes back to this rotation, each in 0-360.</summary>
		public Vector3 eulerAngles
		{
			get
			{
				Vector3 right = this * new Vector3(1, 0, 0), up = this * new Vector3(0, 1, 0), forward = this * new Vector3(0, 0, 1);
				double ax = Math.Asin(Math.Clamp(-forward.y, -1, 1));
				double ay = Math.Atan2(forward.x, forward.z);
				double az = Math.Atan2(right.y, up.y);
				return new Vector3(Degrees(ax), Degrees(ay), Degrees(az));
			}
		}

		static float Degrees(double radians) => (float)((radians * 180 / Math.PI + 360) % 360);

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0) * Inverse(q);
			return new Vector3(r.x, r.y, r.z);
		}
	}

	public struct Color
	{
		public float r;

		public float g;

		public float b;

		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public static class Mathf
	{
		public static float Abs(float f) => Math.Abs(f);

		public static float Min(float a, float b) => Math.Min(a, b);

		public static float Max(float a, float b) => Math.Max(a, b);

		public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;

		public static int Clamp(int value, int min, int max) => value < min ? min : value > max ? max : value;

		public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp(t, 0f, 1f);

		public static int RoundToInt(float f) => (int)Math.Round(f, MidpointRounding.ToEven);
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		/// <summary>
		/// Write-only in this stub: setting it replaces the generator, and unlike Unity's seed it
		/// cannot be read back.
		/// </summary>
		public static int seed
		{
			set => generator = new System.Random(value);
		}

		/// <summary>Both ends can come out.</summary>
		public static float Range(float min, float max) => min + (max - min) * (float)(generator.Next(int.MaxValue) / (double)(int.MaxValue - 1));

		/// <summary>The maximum is left out; min when max is not above it.</summary>
		public static int Range(int min, int max) => max > min ? generator.Next(min, max) : min;
	}
}
