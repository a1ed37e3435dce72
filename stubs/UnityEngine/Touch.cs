// Stand-in for the Unity engine's Touch; the host builds them for EngineHost.SetTouches.

namespace UnityEngine
{
	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}
}
