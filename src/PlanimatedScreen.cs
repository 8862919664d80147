using System;

/// <summary>
/// A screen that shows itself by playing its Planimator's show state ("Show"), when it has one.
/// </summary>
public abstract class PlanimatedScreen : ScreenController
{
	/// <summary>
	/// The Planimator state that shows the screen.
	/// </summary>
	protected string showAnimation = "Show";

	private Planimator planimator;

	protected Planimator Planimator
	{
		get
		{
			if (planimator == null)
				planimator = GetComponent<Planimator>();
			return planimator;
		}
	}

	internal sealed override void ShowView(Action done)
	{
		AnimateShow(done);
	}

	internal override void HideView(Action done)
	{
		if (Planimator != null && Planimator.ContainsState("Hide"))
			Planimator.Play("Hide", done);
		else
			base.HideView(done);
	}

	protected virtual void AnimateShow(Action callback)
	{
		if (Planimator != null && Planimator.ContainsState(showAnimation))
			Planimator.Play(showAnimation, callback);
		else
			base.ShowView(callback);
	}
}
