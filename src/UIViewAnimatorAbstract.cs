/*
 * Base animator that finishes at once by calling the callback, so a screen with it behaves as if
 * it had none; subclasses override Show and Hide with real animations.
 */
using System;
using UnityEngine;

public partial class UIViewAnimatorAbstract : MonoBehaviour
{
	public const float N2O_ANIMATIONS_DEFAULT_DURATION = 0.33f;

	/// <summary>
	/// Editor context-menu entries that preview the animations with an empty callback.
	/// </summary>
	[ContextMenu("Play show")]
	protected void PlayShowContextMenu()
	{
		this.Show(delegate
		{
		});
	}

	[ContextMenu("Play hide")]
	protected void PlayHideContextMenu()
	{
		this.Hide(delegate
		{
		});
	}

	public virtual void Show(Action callback)
	{
		callback();
	}

	public virtual void Hide(Action callback)
	{
		callback();
	}
}
