using System;
using System.Collections;
using UnityEngine;

public static class MonoBehaviourExtensions
{
	public static T GetComponentIfNull<T>(this MonoBehaviour monoBehaviour, ref T component) where T : Component
	{
		// Equals(null) is also true for a destroyed component that is still referenced, so it is
		// fetched again.
		if (component == null || component.Equals(null))
		{
			component = monoBehaviour.GetComponent<T>();
		}

		return component;
	}

	/// <summary>
	/// WaitForSeconds uses scaled time. The action is dropped if mb's GameObject is deactivated or
	/// destroyed first.
	/// </summary>
	public static void WaitDelay(this MonoBehaviour mb, float delay, Action action)
	{
		mb.StartCoroutine(InvokeWithDelay(action, delay));
	}

	private static IEnumerator InvokeWithDelay(Action action, float delay)
	{
		yield return new WaitForSeconds(delay);
		action.Fire();
	}

	public static void WaitFrameRateStabilized(this MonoBehaviour behaviour, Action done, bool lockInput = true)
	{
		DependencyInjector.Resolve<ApplicationEventDispatcher>().StartCoroutine(WaitFrameRateStabilized(done, lockInput, behaviour));
	}

	/// <summary>
	/// Runs on the ApplicationEventDispatcher, so the lock is released even if behaviour's
	/// GameObject is deactivated or destroyed during the waits (the engine would stop a coroutine
	/// of behaviour's own without running its finally); done is then dropped.
	/// </summary>
	private static IEnumerator WaitFrameRateStabilized(Action done, bool lockInput, MonoBehaviour behaviour)
	{
		UIManager.InputLock inputLock = null;
		if (lockInput)
		{
			inputLock = DependencyInjector.Resolve<UIManager>().LockInput();
		}

		// Waits two frame ends with input locked. The lock is released even if done throws.
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		try
		{
			if (behaviour != null && behaviour.gameObject.activeInHierarchy)
				done.Fire();
		}
		finally
		{
			if (inputLock != null)
				inputLock.Unlock();
		}
	}

	/// <summary>
	/// Calls, including their argument evaluation, are removed unless DEBUG is defined.
	/// "Car(Clone)" with "3" becomes "Car-3".
	/// </summary>
	[System.Diagnostics.Conditional("DEBUG")]
	public static void ReplaceCloneSuffix(this Component behaviour, string replaceWith)
	{
		behaviour.name = behaviour.name.Replace("(Clone)", "-" + replaceWith);
	}
}
