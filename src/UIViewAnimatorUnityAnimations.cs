/*
 * Fans Show and Hide out to the UIAnimationTrigger children collected in Awake, and completes once
 * every active one has finished.
 */
using System;
using UnityEngine;

public class UIViewAnimatorUnityAnimations : UIViewAnimatorAbstract
{
	private UIAnimationTrigger[] triggers;

	private void Awake()
	{
		// Without includeInactive, only children active when Awake runs are collected.
		this.triggers = base.GetComponentsInChildren<UIAnimationTrigger>();
	}

	public override void Show(Action callback)
	{
		this.Play(true, callback);
	}

	public override void Hide(Action callback)
	{
		this.Play(false, callback);
	}

	/// <summary>
	/// The callback needs a finish from each active trigger, since only active ones play.
	/// </summary>
	private void Play(bool show, Action callback)
	{
		// The counter is captured by every trigger's lambda, so all the lambdas share the one
		// count.
		int stopCount = 0;
		int activeCount = 0;
		foreach (UIAnimationTrigger trigger in this.triggers)
		{
			if (trigger.IsActive())
			{
				activeCount++;
			}
		}
		if (activeCount == 0)
		{
			callback.FireEvent();
			return;
		}
		foreach (UIAnimationTrigger uianimationTrigger in this.triggers)
		{
			if (uianimationTrigger.IsActive())
			{
				uianimationTrigger.Play(show, delegate
				{
					// With three active triggers, the callback fires when the third finish raises
					// stopCount to 3.
					if (++stopCount >= activeCount)
					{
						callback.FireEvent();
					}
				});
			}
		}
	}
}
