// Stand-in for the Unity engine's Physics: ray casts over every enabled collider of the active
// objects.

namespace UnityEngine
{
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
}
