// Stand-in for the Unity engine's AudioSource: nothing is heard; it records the clips it played,
// for the host.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public bool playOnAwake = true;

		// For the host: every clip played, in order.
		public readonly List<AudioClip> played = new List<AudioClip>();

		// Plays only while the source is enabled on an active object.
		public void PlayOneShot(AudioClip clip)
		{
			if (clip != null && isActiveAndEnabled)
				played.Add(clip);
		}
	}
}
