// Stand-in for the Unity engine's Rigidbody: it only keeps its settings, nothing is simulated.

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public bool useGravity = true;
		public bool freezeRotation;
	}
}
