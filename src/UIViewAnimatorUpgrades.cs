/*
 * Shows the upgrades view only once the upgrade categories view no longer reports Shown, fading
 * the panels in and sliding two edge widgets into place. Awake stores each widget's anchor target,
 * shifts the anchor off by one relative unit, and zeroes the panel alpha. Show raises the alpha
 * slightly and waits frame by frame through TryShow. DoShow then fades the panels in and either
 * tweens the anchors back or sets them directly.
 */
using System;
using System.Collections;
using UnityEngine;

public class UIViewAnimatorUpgrades : UIViewAnimatorAlphaAbstract
{
	[SerializeField]
	private UIWidget widgetUp;

	[SerializeField]
	private UIWidget widgetDown;

	private float targetUpAnchor = 1f;

	private float targetDownAnchor;

	private VMUpgradeCategories upgradeCategories;

	private void Awake()
	{
		this.upgradeCategories = UIRootManager.GetView<VMUpgradeCategories>();
		if (this.widgetUp != null)
		{
			this.targetUpAnchor = this.widgetUp.topAnchor.relative;
			// With a stored target of 1, the top anchor starts at 0 and is brought back to 1 on
			// show.
			this.widgetUp.topAnchor.relative -= 1f;
		}
		if (this.widgetDown != null)
		{
			this.targetDownAnchor = this.widgetDown.bottomAnchor.relative;
			this.widgetDown.bottomAnchor.relative -= 1f;
		}
		this.FillPanels();
		foreach (UIPanel uipanel in this.Panels)
		{
			uipanel.alpha = 0f;
		}
	}

	public override void Show(Action callback)
	{
		foreach (UIPanel uipanel in this.Panels)
		{
			uipanel.alpha = 0.01f;
		}
		base.StartCoroutine(this.TryShow(callback));
	}

	private IEnumerator TryShow(Action callback)
	{
		// When the categories view is null, there is no wait at all.
		while (this.upgradeCategories != null && this.upgradeCategories.Shown)
		{
			yield return new WaitForEndOfFrame();
		}
		this.DoShow(callback);
		yield break;
	}

	private void DoShow(Action callback)
	{
		this.ShowSmoothAlpha(callback);
		if (this.upgradeCategories != null)
		{
			if (this.widgetUp != null)
			{
				// The slide takes twice the fade duration.
				WidgetAnchorsTweener.Begin(this.widgetUp.gameObject, this.duration * 2f, this.targetUpAnchor, float.NaN, float.NaN, float.NaN);
			}
			if (this.widgetDown != null)
			{
				WidgetAnchorsTweener.Begin(this.widgetDown.gameObject, this.duration * 2f, float.NaN, this.targetDownAnchor, float.NaN, float.NaN);
			}
		}
		else
		{
			// Without the categories view, the anchors jump straight to their targets with no
			// tween.
			if (this.widgetUp != null)
			{
				this.widgetUp.topAnchor.relative = this.targetUpAnchor;
			}
			if (this.widgetDown != null)
			{
				this.widgetDown.bottomAnchor.relative = this.targetDownAnchor;
			}
		}
	}

	public override void Hide(Action callback)
	{
		this.HideSmoothAlpha(callback);
	}
}
