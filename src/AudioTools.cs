using UnityEngine;

/// <summary>
/// Interface sounds: a clip played once on the game's own audio source, which is made on first use
/// and kept across scenes. A new sound cuts the one playing.
/// </summary>
public static class AudioTools
{
	private static AudioSource source;

	public static void PlaySound(AudioClip clip, float volume, float pitch)
	{
		if (source == null)
		{
			var holder = new GameObject("AudioTools");
			Object.DontDestroyOnLoad(holder);
			source = holder.AddComponent<AudioSource>();
			source.playOnAwake = false;
		}
		source.clip = clip;
		source.volume = volume;
		source.pitch = pitch;
		source.Play();
	}
}
