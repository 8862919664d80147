using System;
using UnityEngine;
using UnityEngine.Video;
using EVTELIX.Extensions;

public class IntroController : MonoBehaviour
{
	[SerializeField]
	VideoPlayer introVideo;
	Action onVideoEnd;

	/// <summary>
	/// Handlers are added on every call; onVideoEnd still fires only once.
	/// </summary>
	public void ShowIntro(Action onVideoEnd)
	{
		this.onVideoEnd = onVideoEnd;
		introVideo.prepareCompleted += PlayIntro;
		introVideo.loopPointReached += EndReached;
		introVideo.errorReceived += IntroError;
		
		if (!Options.IsMusicEnabled)
		{
			introVideo.audioOutputMode = VideoAudioOutputMode.None;
		}
		
		introVideo.Prepare();
	}

	void PlayIntro(VideoPlayer vp = null)
	{
		introVideo.Play();
	}

	void SkipIntro()
	{		
		if(introVideo != null)
		{
			introVideo.Stop();
		}

		// Skip, error and natural end all funnel here; onVideoEnd fires only once per ShowIntro.
		EndReached();
	}

	void IntroError(VideoPlayer vp, string errorMessage)
	{
		Debug.Log("Intro Video Error: " + errorMessage);
		EndReached();
	}

	void EndReached(VideoPlayer vp = null)
	{
		Action callback = onVideoEnd;
		onVideoEnd = null;
		if (callback != null)
		{
			callback.Fire();
		}
	}

	void Update()
	{
		// Input during preparation also skips.
		if(InputWrapper.anyInput) 
		{
			SkipIntro();
		}
	}
}
