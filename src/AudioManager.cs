using UnityEngine;

/// <summary>
/// Plays the game's sounds once each through its AudioSource. Turning its object off mutes them.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class AudioManager : Singleton<AudioManager>
{
	public void Play(AudioClip clip)
	{
		audio.PlayOneShot(clip);
	}
}
