using NUnit.Framework;
using UnityEngine;
using UnityEngine.Video;

/// <summary>
/// The intro video on the started game: played without sound when music is off, it hands on
/// once it ends; a touch while it plays skips it.
/// </summary>
public class IntroVideoTests : StartedGame
{
	/// <summary>
	/// The start played its intro before the first scene (its end loaded it, and the start
	/// scene's intro went with the start scene), and the install-tracking SDKs were started once,
	/// on objects that live on through the scenes, a session measured.
	/// </summary>
	[Test]
	public void TheStartPlaysTheIntroAndStartsTheTrackingOnce()
	{
		Assert.IsNull(Object.FindObjectOfType<IntroController>());
		Assert.AreEqual(1, Object.FindObjectsOfType<AppsFlyerInit>().Length);
		Assert.AreEqual(1, Object.FindObjectsOfType<TuneScript>().Length);
		Assert.IsNotNull(AppsFlyer.DevKey);
		int sessions = TuneSDK.Tune.Sessions;
		Engine.Pause(true);
		Engine.Pause(false);
		Assert.AreEqual(sessions + 1, TuneSDK.Tune.Sessions);
	}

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
