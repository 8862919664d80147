/*
 * Alpha animator that starts every panel fully transparent and then fades the panels in on Show
 * and out on Hide.
 */
using System;
using UnityEngine;

public class UIViewAnimatorAlpha : UIViewAnimatorAlphaAbstract
{
	protected virtual void Awake()
	{
		// Panels are zeroed in Awake, so the view stays invisible until Show runs.
		this.FillPanels();
		UIPanel[] panels = this.Panels;
		for (int i = 0; i < panels.Length; i++)
		{
			UIPanel uipanel = panels[i];
			uipanel.alpha = 0f;
		}
	}

	public override void Show(Action callback)
	{
		this.ShowSmoothAlpha(callback);
	}

	public override void Hide(Action callback)
	{
		this.HideSmoothAlpha(callback);
	}
}
