// Stand-in for the Unity engine's Animation: nothing moves; it records the animation last asked
// for, for the host.

namespace UnityEngine
{
	public class Animation : Behaviour
	{
		// For the host: the last animation asked for.
		public string lastPlayed;

		public bool Play(string animation)
		{
			lastPlayed = animation;
			return true;
		}
	}
}
