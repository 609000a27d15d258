using UnityEngine;

/// <summary>
/// Plays the game's interface sounds.
/// </summary>
public class SoundManager : Singleton<SoundManager>
{
	public AudioSource audioSource;

	public AudioClip tapSound;

	public void PlayTapSound()
	{
		audioSource.PlayOneShot(tapSound);
	}
}
