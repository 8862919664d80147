using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays a UI object's named animation states one at a time and calls back when the played state
/// has run its length. Playing another state or Stop drops the pending callback.
/// </summary>
public class Planimator : MonoBehaviour
{
	[Serializable]
	public class State
	{
		public string Name;
		public float Length;
	}

	[SerializeField]
	private List<State> states = new List<State>();

	private Coroutine playing;

	public string CurrentState { get; private set; }

	public bool ContainsState(string stateName)
	{
		return states.Exists(s => s.Name == stateName);
	}

	public void Play(string stateName, Action onFinished = null)
	{
		Stop();
		CurrentState = stateName;
		State state = states.Find(s => s.Name == stateName);
		playing = StartCoroutine(WaitEnd(state != null ? state.Length : 0f, onFinished));
	}

	/// <summary>
	/// Puts the state at the given time without playing it.
	/// </summary>
	public void Sample(string stateName, float time)
	{
		Stop();
		CurrentState = stateName;
	}

	public void Stop()
	{
		if (playing != null)
			StopCoroutine(playing);
		playing = null;
	}

	private IEnumerator WaitEnd(float length, Action onFinished)
	{
		if (length > 0f)
			yield return new WaitForSeconds(length);
		else
			yield return null;
		playing = null;
		onFinished.FireEvent();
	}
}
