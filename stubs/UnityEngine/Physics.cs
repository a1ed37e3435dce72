// Stand-in for the Unity engine's ray casts against box colliders (Ray, RaycastHit, Collider,
// BoxCollider, Physics) and a Rigidbody that only keeps its settings: nothing here simulates
// motion.
using System;

namespace UnityEngine
{
	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public float distance;
	}

	public class Collider : Component
	{
		public bool enabled = true;

		public virtual bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			return false;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1, 1, 1);

		// Slab test against the box at the transform's position, size times localScale.
		public override bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			if (!enabled || !gameObject.activeInHierarchy)
				return false;
			Vector3 centre = transform.position;
			Vector3 scale = transform.localScale;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z };
			float[] d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] c = { centre.x, centre.y, centre.z };
			float[] h = { Math.Abs(size.x * scale.x) / 2, Math.Abs(size.y * scale.y) / 2, Math.Abs(size.z * scale.z) / 2 };
			float near = 0f, far = maxDistance;
			for (int i = 0; i < 3; i++)
			{
				if (d[i] == 0)
				{
					if (Math.Abs(o[i] - c[i]) > h[i])
						return false;
					continue;
				}
				float t1 = (c[i] - h[i] - o[i]) / d[i], t2 = (c[i] + h[i] - o[i]) / d[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
				if (near > far)
					return false;
			}
			hitInfo.distance = near;
			return true;
		}
	}

	public static class Physics
	{
		// True when any enabled collider of the active objects lies on the ray within maxDistance.
		public static bool Raycast(Ray ray, float maxDistance)
		{
			RaycastHit hit;
			foreach (Collider c in EngineHost.Components<Collider>())
				if (c.Raycast(ray, out hit, maxDistance))
					return true;
			return false;
		}
	}

	public class Rigidbody : Component
	{
		public bool useGravity = true;
		public bool freezeRotation;
	}
}
