using System;

/// <summary>
/// A screen that shows itself by playing its Planimator's "Show" state, when it has one.
/// </summary>
public abstract class PlanimatedScreen : ScreenController
{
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
		if (Planimator != null && Planimator.ContainsState("Show"))
			Planimator.Play("Show", callback);
		else
			base.ShowView(callback);
	}
}
