using UnityEngine;

/// <summary>
/// The garage's background sound, started when the garage scene is set up; the player's sound
/// option silences it.
/// </summary>
public class GarageAmbience : MonoBehaviour
{
	[SerializeField]
	private AudioSource source;

	public void Play()
	{
		if (!Options.IsSoundEnabled)
			return;
		source.loop = true;
		source.Play();
	}
}
