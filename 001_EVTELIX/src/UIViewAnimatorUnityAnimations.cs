using System;
using UnityEngine;

public class UIViewAnimatorUnityAnimations : UIViewAnimatorAbstract
{
	private UIAnimationTrigger[] triggers;

	private void Awake()
	{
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
	/// The callback needs a finish from each trigger, but only active ones play, so with inactive
	/// triggers it never fires.
	/// </summary>
	private void Play(bool show, Action callback)
	{
		// Captured per call, so concurrent plays count separately.
		int stopCount = 0;
		foreach (UIAnimationTrigger uianimationTrigger in this.triggers)
		{
			if (uianimationTrigger.IsActive())
			{
				uianimationTrigger.Play(show, delegate
				{
					if (++stopCount >= this.triggers.Length)
					{
						callback.FireEvent();
					}
				});
			}
		}
	}
}
