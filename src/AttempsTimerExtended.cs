using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Repeats an attempt (a search, a race-end report) every interval until it is stopped, and calls
/// back once the attempts run out. It runs on ApplicationEventDispatcher, as services do.
/// </summary>
public class AttempsTimerExtended
{
	private readonly float interval;

	private readonly int attempts;

	private Coroutine running;

	/// <summary>
	/// One attempt a second, as many as the realtime connection config allows (30 without one).
	/// </summary>
	public AttempsTimerExtended() : this(1f, ConfiguredAttempts())
	{
	}

	public AttempsTimerExtended(float intervalInSeconds, int attempts)
	{
		interval = intervalInSeconds;
		this.attempts = attempts;
	}

	private static int ConfiguredAttempts()
	{
		var config = DependencyInjector.Resolve<EVTELIX.Settings>().Config;
		var connection = config != null ? config.RealtimeConnectionConfig : null;
		return connection != null && connection.__isset.connectAttempts ? connection.ConnectAttempts : 30;
	}

	/// <summary>
	/// The first attempt is made now, the others one interval apart.
	/// </summary>
	public void InitTimer(Action attempt, Action onAttemptsEnd)
	{
		Stop();
		running = DependencyInjector.Resolve<ApplicationEventDispatcher>().StartCoroutine(Attempts(attempt, onAttemptsEnd));
	}

	public void Stop()
	{
		if (running != null)
			DependencyInjector.Resolve<ApplicationEventDispatcher>().StopCoroutine(running);
		running = null;
	}

	private IEnumerator Attempts(Action attempt, Action onAttemptsEnd)
	{
		for (int i = 0; i < attempts; i++)
		{
			attempt.Fire();
			yield return new WaitForSeconds(interval);
		}
		running = null;
		onAttemptsEnd.Fire();
	}
}
