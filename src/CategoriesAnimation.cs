using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds the serialized panel and pivot widgets for the category transition.
/// </summary>
public class CategoriesAnimation : MonoBehaviour
{
	[SerializeField]
	private UIPanel panel;

	[SerializeField]
	private List<UIWidget> pivots;

	[SerializeField]
	private UIWidget pivotUpgrades;

	/// <summary>
	/// The categories move onto the upgrades' place and the panel fades out over duration; then
	/// callback runs once.
	/// </summary>
	public void TweenToUpgrades(float duration, Action callback)
	{
		foreach (UIWidget pivot in pivots)
		{
			if (pivot != null && pivotUpgrades != null)
			{
				TweenPosition.Begin(pivot.gameObject, duration, pivotUpgrades.transform.localPosition);
			}
		}
		TweenAlpha fade = TweenAlpha.Begin(panel.gameObject, duration, 0f);
		if (callback != null)
		{
			EventDelegate.Add(fade.onFinished, () => callback(), true);
		}
	}
}
