// Stand-in for the Unity engine's Collider: it can be turned off; a plain one is never hit.

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;

		public virtual bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			return false;
		}
	}
}
