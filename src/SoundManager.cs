/*
 * When sound is on, plays each AudioSource whose index matches the requested id in soundIds. Ids
 * beyond the end of audioSources are ignored.
 */
using UnityEngine;

public class SoundManager : SingletonDontDestroy<SoundManager>
{
	public SoundIds[]		soundIds;
	public AudioSource[]	audioSources;
	
	public SoundManager()
	{
	}

	public void PlaySound(SoundIds soundId)
	{
		if (!GameVar.GetSoundOn())
			return;

		if (audioSources == null || soundIds == null)
			return;

		for (int	i=0; i<soundIds.Length; i++)
		{
			if (soundIds[i] == soundId && i < audioSources.Length)
			{
				audioSources[i].Play();
			}
		}
	}
}
