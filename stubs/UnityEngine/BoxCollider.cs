// Stand-in for the Unity engine's BoxCollider: ray casts against the box at the transform's
// position, size times localScale.
using System;

namespace UnityEngine
{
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
}
