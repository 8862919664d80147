using System;
using UnityEngine;

/// <summary>
/// Fades the CanvasGroup on its object from one alpha to another over AnimTime.
/// </summary>
[RequireComponent(typeof(CanvasGroup))]
public class AutoAlphaCanvas : AutoAnimation
{
	[NonSerialized]
	private CanvasGroup group;

	private float from;
	private float to;

	public CanvasGroup target
	{
		get { return group != null ? group : (group = GetComponent<CanvasGroup>()); }
	}

	public void Play(float from, float to, Action callback = null)
	{
		this.from = from;
		this.to = to;
		Begin(0f, callback);
	}

	/// <summary>
	/// Takes the other fader's timing; the target stays this object's own group.
	/// </summary>
	public void CopyProps(AutoAlphaCanvas other)
	{
		AnimTime = other.AnimTime;
	}

	protected override void Apply(float progress)
	{
		target.alpha = Mathf.Lerp(from, to, progress);
	}
}
