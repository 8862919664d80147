using System;
using UnityEngine;

/// <summary>
/// A prize shown large (reward popup, car series tile): first presented, then claimed. Each state
/// shows its own part of the view.
/// </summary>
public class BigRewardController : AbstractRewardController
{
	public enum RewardState
	{
		PRESENTATION,
		CLAIM
	}

	[SerializeField]
	private GameObject presentationRoot;

	[SerializeField]
	private GameObject claimRoot;

	public RewardState State { get; private set; }

	/// <summary>
	/// Switches the view to the state; onDone runs once it shows.
	/// </summary>
	public void AnimateAwardState(RewardState state, Action onDone = null)
	{
		State = state;
		if (presentationRoot != null)
			presentationRoot.SetActive(state == RewardState.PRESENTATION);
		if (claimRoot != null)
			claimRoot.SetActive(state == RewardState.CLAIM);
		onDone.Fire();
	}
}
