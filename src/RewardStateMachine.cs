/*
 * Animator state machine behaviour whose callbacks, for state enter, exit, move, update, IK and
 * sub-state-machine enter and exit, are all empty.
 */
using UnityEngine;

/// <summary>
/// Attaching it to an animator state adds no behaviour.
/// </summary>
public class RewardStateMachine : StateMachineBehaviour
{
	public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
	}

	public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
	}

	public override void OnStateMachineEnter(Animator animator, int stateMachinePathHash)
	{
	}

	public override void OnStateMachineExit(Animator animator, int stateMachinePathHash)
	{
	}

	public override void OnStateMove(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
	}

	public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
	}

	public override void OnStateIK(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
	}
}
