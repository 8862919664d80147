/*
 * Animator for the upgrade categories view. Show runs the callback at once and plays the sound,
 * and Hide fades alpha. TweenToUpgrades hands the duration and callback to a child
 * CategoriesAnimation and plays the same sound.
 */
using System;
using UnityEngine;

public class UIViewAnimatorUpgradeCategories : UIViewAnimatorAlphaAbstract
{
	[SerializeField]
	[Range(0f, 1f)]
	private float volume = 1f;

	[SerializeField]
	[Range(0f, 2f)]
	private float pitch = 1f;

	[SerializeField]
	private AudioClip audioClip;

	private CategoriesAnimation categoriesAnimation;

	private CategoriesAnimation CategoriesAnimation
	{
		get
		{
			// The child lookup is cached after its first non-null result and repeated while none
			// is found.
			if (this.categoriesAnimation == null)
			{
				this.categoriesAnimation = this.gameObject.GetFirstChildByType<CategoriesAnimation>();
			}
			return this.categoriesAnimation;
		}
	}

	public override void Show(Action callback)
	{
		if (callback != null)
		{
			callback();
		}
		NGUITools.PlaySound(this.audioClip, this.volume, this.pitch);
	}

	public override void Hide(Action callback)
	{
		this.HideSmoothAlpha(callback);
	}

	public void TweenToUpgrades(Action callback)
	{
		this.CategoriesAnimation.TweenToUpgrades(this.duration, callback);
		NGUITools.PlaySound(this.audioClip, this.volume, this.pitch);
	}
}
