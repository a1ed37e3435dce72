// Stand-in for the Unity engine's plain components and assets that src/ sets or reads (Renderer,
// SpriteRenderer, Sprite, TextMesh, AudioSource, AudioClip, Animation, ParticleSystem, TextAsset).
// Nothing is drawn or heard: the host reads what was asked of them.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Sprite : Object
	{
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class AudioClip : Object
	{
	}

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

	public class ParticleSystem : Component
	{
		public Color startColor = new Color(1, 1, 1, 1);
	}

	public class TextAsset : Object
	{
		public string text { get; internal set; }
	}
}
