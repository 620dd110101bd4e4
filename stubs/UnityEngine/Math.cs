// Stand-in for the Unity engine (Unity is not rebuilt): its vectors, rotations and rects, with the math handed on to System.Numerics.
using System;
using N = System.Numerics;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return (N.Vector3)a + (N.Vector3)b; }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return (N.Vector3)a - (N.Vector3)b; }
		public static Vector3 operator *(Vector3 a, float d) { return (N.Vector3)a * d; }
		public static implicit operator N.Vector3(Vector3 v) { return new N.Vector3(v.x, v.y, v.z); }
		public static implicit operator Vector3(N.Vector3 v) { return new Vector3(v.X, v.Y, v.Z); }
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public static implicit operator N.Quaternion(Quaternion q) { return new N.Quaternion(q.x, q.y, q.z, q.w); }
		public static implicit operator Quaternion(N.Quaternion q) { return new Quaternion { x = q.X, y = q.Y, z = q.Z, w = q.W }; }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	/// <summary>
	/// Keeps only a parent link, a local position and a local rotation, with no scale and no child
	/// list, both of which Unity's Transform has, so positions here never account for scale.
	/// </summary>
	public class Transform
	{
		const float Deg = (float)(Math.PI / 180);
		public Transform parent;
		public Vector3 localPosition;
		private Quaternion local = N.Quaternion.Identity;

		public Quaternion localRotation
		{
			get { return local; }
			set { local = N.Quaternion.Normalize(value); }
		}

		public Vector3 position
		{
			get { return parent == null ? localPosition : (N.Vector3)parent.position + N.Vector3.Transform(localPosition, parent.rotation); }
			set { localPosition = parent == null ? value : N.Vector3.Transform(value - parent.position, N.Quaternion.Inverse(parent.rotation)); }
		}

		public Quaternion rotation
		{
			get { return parent == null ? local : (N.Quaternion)parent.rotation * local; }
			set { localRotation = parent == null ? value : N.Quaternion.Inverse(parent.rotation) * value; }
		}

		public Vector3 forward
		{
			get { return N.Vector3.Transform(N.Vector3.UnitZ, rotation); }
			set { rotation = N.Quaternion.CreateFromYawPitchRoll((float)Math.Atan2(value.x, value.z), (float)Math.Atan2(-value.y, Math.Sqrt(value.x * value.x + value.z * value.z)), 0); }
		}

		public void Rotate(float x, float y, float z)
		{
			localRotation = (N.Quaternion)local * N.Quaternion.CreateFromYawPitchRoll(y * Deg, x * Deg, z * Deg);
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			N.Quaternion turn = N.Quaternion.CreateFromAxisAngle(N.Vector3.Normalize(axis), angle * Deg);
			position = (N.Vector3)point + N.Vector3.Transform(position - point, turn);
			rotation = turn * rotation;
		}
	}
}
