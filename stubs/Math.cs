// Stand-in for the engine's math types (UnityEngine): vectors, quaternions, 4x4 matrices and Mathf,
// with only the members that src/, the host and the tests call. System.Numerics does the arithmetic.
using System;
using N = System.Numerics;

namespace UnityEngine
{
	public enum Space
	{
		World
	}

	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero => new Vector2(0, 0);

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

		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);

		public float this[int index] => index == 0 ? x : index == 1 ? y : z;
		public Vector3 normalized => From(N.Vector3.Normalize(Numbers));

		public void Normalize()
		{
			this = normalized;
		}

		public static float Dot(Vector3 a, Vector3 b) => N.Vector3.Dot(a.Numbers, b.Numbers);
		public static Vector3 operator +(Vector3 a, Vector3 b) => From(a.Numbers + b.Numbers);
		public static Vector3 operator -(Vector3 a, Vector3 b) => From(a.Numbers - b.Numbers);
		public static Vector3 operator -(Vector3 a) => From(-a.Numbers);
		public static Vector3 operator *(Vector3 a, float d) => From(a.Numbers * d);
		public static Vector3 operator /(Vector3 a, float d) => From(a.Numbers / d);

		internal N.Vector3 Numbers => new N.Vector3(x, y, z);
		internal static Vector3 From(N.Vector3 v) => new Vector3(v.X, v.Y, v.Z);
	}

	public struct Vector4
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Vector4(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static implicit operator Vector4(Vector3 v) => new Vector4(v.x, v.y, v.z, 0);
		public static float Dot(Vector4 a, Vector4 b) => a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
		public static Vector4 operator *(Vector4 a, float d) => new Vector4(a.x * d, a.y * d, a.z * d, a.w * d);
	}

	public struct Quaternion
	{
		N.Quaternion value;

		public static Quaternion identity => new Quaternion { value = N.Quaternion.Identity };

		/// <summary>
		/// Turns z degrees about z, then x about x, then y about y.
		/// </summary>
		public static Quaternion Euler(float x, float y, float z)
		{
			float toRadians = Mathf.PI / 180;
			return new Quaternion { value = N.Quaternion.CreateFromYawPitchRoll(y * toRadians, x * toRadians, z * toRadians) };
		}

		/// <summary>
		/// The turn that takes +z to forward, keeping its x axis level.
		/// </summary>
		public static Quaternion LookRotation(Vector3 forward)
		{
			N.Vector3 z = N.Vector3.Normalize(forward.Numbers);
			N.Vector3 x = N.Vector3.Normalize(N.Vector3.Cross(N.Vector3.UnitY, z));
			N.Vector3 y = N.Vector3.Cross(z, x);
			N.Matrix4x4 turn = new N.Matrix4x4(x.X, x.Y, x.Z, 0, y.X, y.Y, y.Z, 0, z.X, z.Y, z.Z, 0, 0, 0, 0, 1);
			return new Quaternion { value = N.Quaternion.CreateFromRotationMatrix(turn) };
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion { value = a.value * b.value };
		public static Vector3 operator *(Quaternion rotation, Vector3 point) => Vector3.From(N.Vector3.Transform(point.Numbers, rotation.value));
	}

	/// <summary>
	/// Column-major: index 0..15 runs down each column in turn, so index = row + 4 * column. Points
	/// are columns multiplied from the right.
	/// </summary>
	public struct Matrix4x4
	{
		N.Matrix4x4 value;

		public float this[int index]
		{
			get => value[index % 4, index / 4];
			set => this.value[index % 4, index / 4] = value;
		}

		public Matrix4x4 inverse
		{
			get
			{
				N.Matrix4x4.Invert(value, out N.Matrix4x4 result);
				return new Matrix4x4 { value = result };
			}
		}

		public static Matrix4x4 operator *(Matrix4x4 a, Matrix4x4 b) => new Matrix4x4 { value = a.value * b.value };

		public static Vector4 operator *(Matrix4x4 m, Vector4 v)
		{
			return new Vector4(Row(m, 0, v), Row(m, 1, v), Row(m, 2, v), Row(m, 3, v));
		}

		static float Row(Matrix4x4 m, int row, Vector4 v) => m[row] * v.x + m[row + 4] * v.y + m[row + 8] * v.z + m[row + 12] * v.w;

		public Vector3 MultiplyPoint(Vector3 point)
		{
			Vector4 v = this * new Vector4(point.x, point.y, point.z, 1);
			return new Vector3(v.x, v.y, v.z) / v.w;
		}

		public Vector3 MultiplyVector(Vector3 vector)
		{
			Vector4 v = this * (Vector4)vector;
			return new Vector3(v.x, v.y, v.z);
		}

		/// <summary>
		/// Projection of a camera looking down -z: view depth -near maps to clip z/w -1 and -far to 1.
		/// </summary>
		public static Matrix4x4 Perspective(float fov, float aspect, float near, float far)
		{
			float f = 1 / (float)Math.Tan(fov * Mathf.PI / 360);
			return new Matrix4x4 { value = new N.Matrix4x4(
				f / aspect, 0, 0, 0,
				0, f, 0, 0,
				0, 0, (far + near) / (near - far), 2 * far * near / (near - far),
				0, 0, -1, 0) };
		}

		/// <summary>
		/// Places a point from an object's own space at its position and rotation.
		/// </summary>
		public static Matrix4x4 TRS(Vector3 position, Quaternion rotation)
		{
			Vector3 x = rotation * new Vector3(1, 0, 0), y = rotation * Vector3.up, z = rotation * Vector3.forward;
			return new Matrix4x4 { value = new N.Matrix4x4(
				x.x, y.x, z.x, position.x,
				x.y, y.y, z.y, position.y,
				x.z, y.z, z.z, position.z,
				0, 0, 0, 1) };
		}
	}

	public static class Mathf
	{
		public const float PI = (float)Math.PI;

		public static float Sign(float f) => f >= 0 ? 1 : -1;

		/// <summary>
		/// Moves current toward target over one frame as a critically damped spring that settles in
		/// about smoothTime; currentVelocity carries the motion from frame to frame.
		/// </summary>
		public static float SmoothDamp(float current, float target, ref float currentVelocity, float smoothTime)
		{
			float omega = 2 / smoothTime;
			float gap = current - target;
			float lift = (currentVelocity + omega * gap) * Time.deltaTime;
			float decay = (float)Math.Exp(-omega * Time.deltaTime);
			currentVelocity = (currentVelocity - omega * lift) * decay;
			return target + (gap + lift) * decay;
		}
	}
}
