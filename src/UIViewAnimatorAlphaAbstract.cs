/*
 * Fades NGUI panels in or out with TweenAlpha, working either on the UIPanel on this GameObject
 * alone or on every panel in its hierarchy. The panel list is rebuilt before each use, so panels
 * added or activated since the last call are included. Fade-in and fade-out share one pattern:
 * every panel tweens over the same duration, and the callback hangs on the first panel's tween
 * only.
 */
using System;
using UnityEngine;

public class UIViewAnimatorAlphaAbstract : UIViewAnimatorAbstract
{
	[SerializeField]
	private bool onlySelfPanel;

	[SerializeField]
	private bool OnlyActivePanels = true;

	[SerializeField]
	protected float duration = 0.33f;

	protected UIPanel[] Panels = new UIPanel[0];

	protected virtual void FillPanels()
	{
		if (this.onlySelfPanel)
		{
			this.Panels = new UIPanel[]
			{
				base.GetComponent<UIPanel>()
			};
		}
		else
		{
			UIViewAnimatorAlphaAbstract uiviewAnimatorAlphaAbstract = this;
			bool onlyActivePanels = this.OnlyActivePanels;
			uiviewAnimatorAlphaAbstract.Panels = base.gameObject.GetRecoursivelyAllObjectsByType<UIPanel>(false, onlyActivePanels);
		}
	}

	protected void ShowSmoothAlpha(Action callback)
	{
		// The list is rebuilt here, so a panel that became active after Awake still fades in.
		this.FillPanels();
		if (this.Panels.Length > 0)
		{
			bool flag = false;
			foreach (UIPanel uipanel in this.Panels)
			{
				if (flag)
				{
					TweenAlpha.Begin(uipanel.gameObject, this.duration, 1f, null);
				}
				else if (callback != null)
				{
					// All tweens share one duration, so the first panel's finish marks the end of
					// the whole fade, and oneShot keeps it from firing again on a reused tweener.
					TweenAlpha.Begin(uipanel.gameObject, this.duration, 1f, null).AddOnFinished(new EventDelegate(delegate()
					{
						callback();
					})
					{
						oneShot = true
					});
					flag = true;
				}
			}
		}
		else if (callback != null)
		{
			// With no panels there is nothing to wait for, so the callback runs immediately.
			callback();
		}
	}

	protected void HideSmoothAlpha(Action callback)
	{
		this.FillPanels();
		if (this.Panels.Length > 0)
		{
			bool flag = false;
			foreach (UIPanel uipanel in this.Panels)
			{
				if (flag)
				{
					TweenAlpha.Begin(uipanel.gameObject, this.duration, 0f, null);
				}
				else if (callback != null)
				{
					TweenAlpha.Begin(uipanel.gameObject, this.duration, 0f, null).AddOnFinished(new EventDelegate(delegate()
					{
						callback();
					})
					{
						oneShot = true
					});
					flag = true;
				}
			}
		}
		else if (callback != null)
		{
			callback();
		}
	}

	protected void SetVisibility(bool visibility)
	{
		this.FillPanels();
		UIPanel[] panels = this.Panels;
		for (int i = 0; i < panels.Length; i++)
		{
			UIPanel uipanel = panels[i];
			// Snaps alpha to exactly 0 or 1 with no tween.
			uipanel.alpha = ((!visibility) ? 0f : 1f);
		}
	}
}
