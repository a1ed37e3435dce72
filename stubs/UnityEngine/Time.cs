// Stand-in for the Unity engine's Time: both clocks are advanced by the host's frames, so that a
// run repeats.

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float realtimeSinceStartup { get; internal set; }
	}
}
