/*
 * Plays a show or hide clip on a shared Animation, waits an optional delay first, and runs a
 * callback two frames after the clip ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(Animation))]
public class UIAnimationTrigger : MonoBehaviour
{
	[Serializable]
	private class Trigger : FramedAnimationPlayer
	{
		public float delay;
	}

	[SerializeField]
	private Trigger show;

	[SerializeField]
	private Trigger hide;

	private void Awake()
	{
		Animation component = base.GetComponent<Animation>();
		// The show and hide players share the one required Animation, and sampling the show start
		// puts the view in its pre-show pose.
		this.show.animation = component;
		this.hide.animation = component;
		this.show.SampleStart();
	}

	public void Stop()
	{
		this.show.Stop();
		this.hide.Stop();
	}

	public void Play(bool playShow, Action callback)
	{
		// A new request cancels any running or pending one, including its WaitAndFire, so the
		// earlier callback never fires.
		base.StopAllCoroutines();
		base.StartCoroutine(this.Play((!playShow) ? this.hide : this.show, callback));
	}

	private IEnumerator Play(Trigger t, Action callback)
	{
		// Both players are stopped so the other clip cannot keep driving the same Animation.
		this.Stop();
		t.SampleStart();
		yield return new WaitForSeconds(t.delay);
		yield return base.StartCoroutine(t.PlayWait());
		// Sampling the end pins the final pose after the clip finishes.
		t.SampleEnd();
		base.StartCoroutine(this.WaitAndFire(callback));
		yield break;
	}

	private IEnumerator WaitAndFire(Action action)
	{
		yield return null;
		yield return null;
		action.FireEvent();
		yield break;
	}
}
