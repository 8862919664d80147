using NUnit.Framework;
using UnityEngine;
using UnityEngine.Video;

/// <summary>
/// Job 53's intro video on the started game: played without sound when music is off, it hands on
/// once it ends; a touch while it plays skips it.
/// </summary>
public class IntroVideoTests : StartedGame
{
	[Test]
	public void IntroPlaysToItsEndOrIsSkippedByATouch()
	{
		Options.IsMusicEnabled = false;
		var intro = new GameObject("Intro").AddComponent<IntroController>();
		int ended = 0;
		intro.ShowIntro(() => ended++);
		VideoPlayer video = intro.GetComponentInChildren<VideoPlayer>(true);
		Assert.AreEqual(VideoAudioOutputMode.None, video.audioOutputMode);
		Engine.Run(0.1f);
		Assert.AreEqual(1, ended);
		Assert.IsTrue(video.isPrepared);
		Object.DestroyImmediate(intro.gameObject);

		var skippedIntro = new GameObject("Intro-Skipped").AddComponent<IntroController>();
		int skipped = 0;
		skippedIntro.ShowIntro(() => skipped++);
		InputWrapper.anyInput = true;
		Engine.Frame(Time.fixedDeltaTime);
		Assert.GreaterOrEqual(skipped, 1);
		video = skippedIntro.GetComponentInChildren<VideoPlayer>(true);
		// Stopped by the skip, not run to its end.
		Assert.IsFalse(video.isPrepared);
	}
}
