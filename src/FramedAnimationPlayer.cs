using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Plays one clip of an Animation component and poses the object at the clip's first or last
/// frame.
/// </summary>
[Serializable]
public class FramedAnimationPlayer
{
	public Animation animation;

	public AnimationClip clip;

	private string ClipName
	{
		get { return clip != null ? clip.name : (animation.clip != null ? animation.clip.name : null); }
	}

	public void SampleStart()
	{
		Sample(0f);
	}

	public void SampleEnd()
	{
		Sample(1f);
	}

	public void Stop()
	{
		if (ClipName != null)
		{
			animation.Stop(ClipName);
		}
	}

	/// <summary>
	/// Plays the clip from its start and waits until it has ended.
	/// </summary>
	public IEnumerator PlayWait()
	{
		var name = ClipName;
		if (name == null)
		{
			yield break;
		}
		if (animation.GetClip(name) == null && clip != null)
		{
			animation.AddClip(clip, name);
		}
		animation.Play(name);
		while (animation.IsPlaying(name))
		{
			yield return null;
		}
	}

	private void Sample(float normalizedTime)
	{
		var name = ClipName;
		if (name == null)
		{
			return;
		}
		if (animation.GetClip(name) == null && clip != null)
		{
			animation.AddClip(clip, name);
		}
		var state = animation[name];
		state.enabled = true;
		state.normalizedTime = normalizedTime;
		state.weight = 1f;
		animation.Sample();
		state.enabled = false;
	}
}
