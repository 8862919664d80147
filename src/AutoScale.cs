using UnityEngine;

/// <summary>
/// Pops its object in: Play grows the scale from zero to one after the delay. With
/// syncRandomDelay the wait is a random part of the delay, so objects started together pop in one
/// after another.
/// </summary>
public class AutoScale : AutoAnimation
{
	public float delay;

	public bool syncRandomDelay;

	public void Play()
	{
		Begin(syncRandomDelay ? Random.Range(0f, delay) : delay, null);
	}

	protected override void Apply(float progress)
	{
		transform.localScale = Vector3.one * progress;
	}
}
