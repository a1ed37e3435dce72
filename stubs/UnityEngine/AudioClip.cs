// Stand-in for the Unity engine's AudioClip: a named placeholder, no sound.

namespace UnityEngine
{
	public class AudioClip : Object
	{
	}
}
