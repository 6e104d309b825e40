// Stand-in for the engine's physics (UnityEngine), kept plain: colliders are boxes along the world
// axes, each step moves rigidbodies by their velocity (no gravity, no contact response) and sends
// OnCollisionEnter when a rigidbody's box starts to overlap another; a ray finds the nearest box.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1;
		internal Vector3 force;

		/// <summary>
		/// The force changes the velocity at the next physics step.
		/// </summary>
		public void AddForce(Vector3 force)
		{
			this.force += force;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public Vector3 size = new Vector3(1, 1, 1);

		public Bounds bounds
		{
			get
			{
				Vector3 scale = transform.localScale;
				return new Bounds { center = transform.position, extents = new Vector3(size.x * scale.x, size.y * scale.y, size.z * scale.z) / 2 };
			}
		}
	}

	public struct Bounds
	{
		public Vector3 center;
		public Vector3 extents;
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction.normalized;
		}
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	public static class Physics
	{
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float nearest = float.PositiveInfinity;
			foreach (Collider box in Colliders())
			{
				float distance = Entry(box.bounds, ray);
				if (distance < nearest)
				{
					nearest = distance;
					hitInfo.transform = box.transform;
				}
			}
			return hitInfo.transform != null;
		}

		/// <summary>
		/// How far along the ray it enters the box, or infinity where it misses.
		/// </summary>
		static float Entry(Bounds box, Ray ray)
		{
			float near = 0, far = float.PositiveInfinity;
			for (int i = 0; i < 3; i++)
			{
				float low = (box.center[i] - box.extents[i] - ray.origin[i]) / ray.direction[i];
				float high = (box.center[i] + box.extents[i] - ray.origin[i]) / ray.direction[i];
				near = Math.Max(near, Math.Min(low, high));
				far = Math.Min(far, Math.Max(low, high));
			}
			return near <= far ? near : float.PositiveInfinity;
		}

		static List<Collider> Colliders() => Engine.objects.Select(o => o.GetComponent<Collider>()).Where(c => c != null && c.enabled).ToList();

		internal static void Step()
		{
			foreach (Rigidbody body in Object.FindObjectsOfType<Rigidbody>())
			{
				body.velocity += body.force * (Engine.step / body.mass);
				body.force = Vector3.zero;
				body.transform.position += body.velocity * Engine.step;
			}
			List<Collider> boxes = Colliders();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < boxes.Count; i++)
			{
				for (int j = i + 1; j < boxes.Count; j++)
				{
					(Collider, Collider) pair = (boxes[i], boxes[j]);
					if ((boxes[i].rigidbody != null || boxes[j].rigidbody != null) && Overlap(boxes[i].bounds, boxes[j].bounds) && now.Add(pair) && !touching.Contains(pair))
					{
						Engine.Send(boxes[i].gameObject, "OnCollisionEnter");
						Engine.Send(boxes[j].gameObject, "OnCollisionEnter");
					}
				}
			}
			touching = now;
		}

		static bool Overlap(Bounds a, Bounds b)
		{
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(a.center[i] - b.center[i]) >= a.extents[i] + b.extents[i])
				{
					return false;
				}
			}
			return true;
		}
	}
}
