/*
 * Plays the N2O animation on the first matching child forward for show and backward for hide. Each
 * animation reports back to OnAnimationFinished, which runs the stored callback once, after
 * nothing is still playing. A new Show or Hide replaces a callback that has not yet fired.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class UIViewAnimatorNorriRio : UIViewAnimatorAbstract
{
	private Action finishCallback;

	private List<NorriRio.N2OAnimationAbstract> animations = new List<NorriRio.N2OAnimationAbstract>(1);

	private List<NorriRio.N2OAnimationAbstract> Animations
	{
		get
		{
			// Lookup is lazy and is repeated on every access while the list is empty, so a child
			// added later is still found.
			if (this.animations.Count == 0)
			{
				NorriRio.N2OAnimationAbstract firstChildByType = base.gameObject.GetFirstChildByType<NorriRio.N2OAnimationAbstract>(false);
				if (firstChildByType != null)
				{
					this.animations.Add(firstChildByType);
				}
			}
			return this.animations;
		}
	}

	public override void Show(Action callback)
	{
		this.finishCallback = callback;
		this.PlayAnimations(true);
	}

	public override void Hide(Action callback)
	{
		this.finishCallback = callback;
		this.PlayAnimations(false);
	}

	private void PlayAnimations(bool forward)
	{
		foreach (NorriRio.N2OAnimationAbstract animation in this.Animations)
		{
			animation.Play(forward, this.OnAnimationFinished);
		}
	}

	private void OnAnimationFinished()
	{
		// Finishes that arrive after this object is invalid, or after the callback has already
		// run, are ignored.
		if (this.IsInvalid())
		{
			return;
		}
		if (this.finishCallback == null)
		{
			return;
		}
		if (this.IsSomeonePlaying())
		{
			return;
		}
		if (this.finishCallback != null)
		{
			// The field is cleared before the call, so a re-entrant finish inside the callback
			// cannot run it twice.
			Action action = this.finishCallback;
			this.finishCallback = null;
			action();
		}
	}

	protected bool IsSomeonePlaying()
	{
		foreach (NorriRio.N2OAnimationAbstract n2OAnimationAbstract in this.Animations)
		{
			if (n2OAnimationAbstract.Playing)
			{
				return true;
			}
		}
		return false;
	}
}
