using System;
using UnityEngine;

/// <summary>
/// An animation a screen plays by reference: it runs once per Play and then calls the callback;
/// Stop ends it early.
/// </summary>
public abstract class IAnimation : MonoBehaviour
{
	public abstract string AnimationName { get; }

	public abstract void Play(Action callback = null);

	public abstract void Stop();
}
