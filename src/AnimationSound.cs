using UnityEngine;

/// <summary>
/// A sound an animation plays: its clip goes to the AudioSource of the AnimationSoundInitializer
/// above it, and the animation's event PlaySound plays it there.
/// </summary>
public class AnimationSound : MonoBehaviour
{
	[SerializeField]
	private AudioClip clip;

	[SerializeField]
	[Range(0f, 1f)]
	private float volume = 1f;

	private AudioSource source;

	public bool IsInitialized
	{
		get { return source != null; }
	}

	/// <summary>
	/// Called by the initializer only while sound is on; an uninitialized sound stays silent.
	/// </summary>
	public void Init()
	{
		var initializer = GetComponentInParent<AnimationSoundInitializer>();
		source = initializer != null ? initializer.GetComponent<AudioSource>() : GetComponent<AudioSource>();
	}

	public void PlaySound()
	{
		if (source == null || clip == null || !Options.IsSoundEnabled)
		{
			return;
		}
		source.PlayOneShot(clip, volume);
	}
}
