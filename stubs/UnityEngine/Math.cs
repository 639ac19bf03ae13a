// Stand-in for the Unity engine: vectors, rotations, colours, rectangles, matrices and Mathf.
using System;
using N = System.Numerics;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero => new Vector2(0, 0);

		public static Vector2 up => new Vector2(0, 1);

		public float magnitude => MathF.Sqrt(x * x + y * y);

		public Vector2 normalized => magnitude > 1e-5f ? this * (1 / magnitude) : zero;

		public void Set(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);

		public static Vector2 operator -(Vector2 a) => new Vector2(-a.x, -a.y);

		public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);

		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);

		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 right => new Vector3(1, 0, 0);

		public float magnitude => MathF.Sqrt(x * x + y * y + z * z);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public static bool operator ==(Vector3 a, Vector3 b) => (a - b).magnitude < 1e-5f;

		public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);

		public override bool Equals(object other) => other is Vector3 v && this == v;

		public override int GetHashCode() => HashCode.Combine(x, y, z);

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			var offset = target - current;
			float distance = offset.magnitude;
			return distance <= maxDistanceDelta ? target : current + offset * (maxDistanceDelta / distance);
		}
	}

	public struct Quaternion
	{
		internal N.Quaternion value;

		public static Quaternion identity => new Quaternion { value = N.Quaternion.Identity };

		public static Quaternion Euler(Vector3 euler)
		{
			const float toRadians = MathF.PI / 180;
			return new Quaternion { value = N.Quaternion.CreateFromYawPitchRoll(euler.y * toRadians, euler.x * toRadians, euler.z * toRadians) };
		}

		public static Vector3 operator *(Quaternion rotation, Vector3 point)
		{
			var rotated = N.Vector3.Transform(new N.Vector3(point.x, point.y, point.z), rotation.value);
			return new Vector3(rotated.X, rotated.Y, rotated.Z);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white => new Color(1, 1, 1, 1);

		public static Color red => new Color(1, 0, 0, 1);
	}

	public struct Color32
	{
		public byte r, g, b, a;

		public Color32(byte r, byte g, byte b, byte a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static implicit operator Color(Color32 c) => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Matrix4x4
	{
		internal N.Matrix4x4 value;

		public static Matrix4x4 identity => new Matrix4x4 { value = N.Matrix4x4.Identity };

		public float this[int row, int column] => value[column, row];

		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
		{
			return new Matrix4x4 { value = N.Matrix4x4.CreateScale(s.x, s.y, s.z) * N.Matrix4x4.CreateFromQuaternion(q.value) * N.Matrix4x4.CreateTranslation(pos.x, pos.y, pos.z) };
		}
	}

	public static class Mathf
	{
		public const float PI = MathF.PI;

		public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;

		public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp(t, 0, 1);

		public static float Atan2(float y, float x) => MathF.Atan2(y, x);
	}
}
