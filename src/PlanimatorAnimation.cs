using System;
using UnityEngine;

/// <summary>
/// An animation a screen plays by reference (IAnimation): a state of the Planimator on its object,
/// which calls back when the state has played; with no Planimator it is over at once.
/// </summary>
public class PlanimatorAnimation : IAnimation
{
	[SerializeField]
	private string state = "Play";

	public override string AnimationName
	{
		get { return state; }
	}

	public override void Play(Action callback = null)
	{
		Planimator planimator = GetComponent<Planimator>();
		if (planimator != null)
			planimator.Play(state, callback);
		else
			callback.Fire();
	}

	public override void Stop()
	{
		Planimator planimator = GetComponent<Planimator>();
		if (planimator != null)
			planimator.Stop();
	}
}
