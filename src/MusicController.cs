using UnityEngine;

/// <summary>
/// The menu music. Screens instantiate it when they show; the first one plays and stays across
/// scene loads, later copies go away. The player's music option mutes it.
/// </summary>
public class MusicController : MonoBehaviour
{
	[SerializeField]
	private AudioClip[] tracks;

	[SerializeField]
	private AudioSource source;

	private static MusicController playing;

	public void Init()
	{
		if (playing != null && playing != this)
		{
			Destroy(gameObject);
			return;
		}
		playing = this;
		DontDestroyOnLoad(gameObject);
		if (tracks != null && tracks.Length > 0)
			source.clip = tracks[Random.Range(0, tracks.Length)];
		source.loop = true;
		source.mute = !Options.IsMusicEnabled;
		source.Play();
	}

	/// <summary>
	/// Silences the music (a car preview plays the engine instead) or gives it back, as the
	/// player's option allows.
	/// </summary>
	public void MuteMusic(bool mute)
	{
		source.mute = mute || !Options.IsMusicEnabled;
	}

	private void OnDestroy()
	{
		if (playing == this)
			playing = null;
	}
}
