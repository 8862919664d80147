using System;
using UnityEngine;

/// <summary>
/// Base of the small code-driven UI animations (AutoScale, AutoAlphaCanvas, AutoCount): once
/// started it waits out its delay, then runs over AnimTime seconds of unscaled time, handing Apply
/// the progress from 0 to 1 each frame, and calls back at the end. Stop halts it where it is,
/// without the callback.
/// </summary>
public abstract class AutoAnimation : MonoBehaviour
{
	public float AnimTime = 0.5f;

	private float wait;
	private float elapsed;
	private Action onFinished;

	public bool Running { get; private set; }

	protected void Begin(float delay, Action callback)
	{
		wait = delay;
		elapsed = 0f;
		onFinished = callback;
		Running = true;
		Apply(0f);
	}

	public void Stop()
	{
		Running = false;
		onFinished = null;
	}

	private void Update()
	{
		if (!Running)
		{
			return;
		}
		if (wait > 0f)
		{
			wait -= Time.unscaledDeltaTime;
			return;
		}
		elapsed += Time.unscaledDeltaTime;
		float progress = AnimTime > 0f ? Mathf.Clamp01(elapsed / AnimTime) : 1f;
		Apply(progress);
		if (progress >= 1f)
		{
			Running = false;
			var callback = onFinished;
			onFinished = null;
			callback.Fire();
		}
	}

	protected abstract void Apply(float progress);
}
