/*
 * Animator for a loading screen that animates a cover object over a main object. Each direction
 * first waits 0.5 s. Show fades the cover out and then calls back. Hide fades the cover in, turns
 * main off, and then fades the whole object out before calling back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UIViewAnimatorLoading : UIViewAnimatorAbstract
{
	[SerializeField]
	private GameObject main;

	[SerializeField]
	private GameObject cover;

	public override void Show(Action callback)
	{
		base.StartCoroutine(this.ShowInternal(callback));
	}

	private IEnumerator ShowInternal(Action callback)
	{
		yield return new WaitForSeconds(0.5f);
		// The cover fades over 0.33 s, and its tween component is removed before the callback
		// runs.
		TweenAlpha.Begin(this.cover, UIViewAnimatorAbstract.N2O_ANIMATIONS_DEFAULT_DURATION, 0f, null).SetOneShotOnFinished(delegate()
		{
			this.ClearTweenersOnFinished();
			callback();
		});
		yield break;
	}

	public override void Hide(Action callback)
	{
		base.StartCoroutine(this.HideInternal(callback));
	}

	private IEnumerator HideInternal(Action callback)
	{
		yield return new WaitForSeconds(0.5f);
		TweenAlpha.Begin(this.cover, UIViewAnimatorAbstract.N2O_ANIMATIONS_DEFAULT_DURATION, 1f, null).SetOneShotOnFinished(delegate()
		{
			// Main is turned off only after the cover is fully opaque, so the swap is never seen.
			this.main.SetActive(false);
			this.ClearTweenersOnFinished();
			// The whole object fades over 1 s, or 3 s in the tutorial scene, so a hide takes about
			// 0.5 + 0.33 + 1 s normally.
			float fadeDuration = (!RaceTutorial.IsTutorialScene()) ? 1f : 3f;
			TweenAlpha.Begin(base.gameObject, fadeDuration, 0f, null).SetOnFinished(delegate()
			{
				callback();
			});
		});
		yield break;
	}

	private void ClearTweenersOnFinished()
	{
		TweenAlpha component = this.cover.GetComponent<TweenAlpha>();
		if (component == null)
		{
			return;
		}
		// The finish handlers are cleared and the tween component is destroyed, so handlers from
		// this run do not stay on the cover for the next one.
		component.onFinished.Clear();
		UnityEngine.Object.DestroyImmediate(component);
	}
}
