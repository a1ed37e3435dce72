// Stand-in for the Unity engine's RaycastHit: the distance along the ray.

namespace UnityEngine
{
	public struct RaycastHit
	{
		public float distance;
	}
}
