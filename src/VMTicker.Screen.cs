using UnityEngine;

/// <summary>
/// What a ticker's screen adds to the view model: the sound it plays once shown, and OnCloseEvent
/// when it closes.
/// </summary>
public abstract partial class VMTicker
{
	[SerializeField]
	protected AudioClip OnShownSound;

	[SerializeField]
	protected float SoundVolume = 1f;

	[SerializeField]
	protected float SoundPitch = 1f;

	protected virtual void OnCloseEvent() {}

	protected override void OnClose()
	{
		OnCloseEvent();
	}
}
