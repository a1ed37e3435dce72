// Stand-in for the Unity engine's Renderer: enabled or not, nothing is drawn.

namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
	}
}
