// Stand-in for the Unity engine's ParticleSystem: its start colour, nothing is drawn.

namespace UnityEngine
{
	public class ParticleSystem : Component
	{
		public Color startColor = new Color(1, 1, 1, 1);
	}
}
