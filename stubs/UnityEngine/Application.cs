// Stand-in for the Unity engine's Application: a level load takes effect at the end of the frame
// (EngineHost).

namespace UnityEngine
{
	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }

		public static void LoadLevel(int index)
		{
			EngineHost.pending_level = index;
		}
	}
}
