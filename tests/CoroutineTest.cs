using NUnit.Framework;
using UnityEngine;

/// <summary>
/// A first-commit MonoBehaviour's coroutines on the frame loop: the help bubble fades in on
/// start, waits five seconds (WaitForSeconds), then a nested coroutine fades it out and hides it.
/// </summary>
public class CoroutineTest : StartedGame
{
	[Test]
	public void ThumzapBubbleFadesInAndHidesItselfAfterFiveSeconds()
	{
		Settings.Profile = new EVTELIX.Profile(Settings, 1, new byte[0]);
		var shower = new GameObject("Thumzap").AddComponent<ThumzapBubbleShower>();
		GameObject bubble = shower.transform.Find("bubble/bubble").gameObject;
		var sprite = bubble.AddComponent<UIWidget>();
		bubble.SetActive(false);

		Engine.Run(1.2f);
		Assert.IsTrue(bubble.activeSelf);
		Assert.AreEqual(1f, sprite.alpha, 0.01f);

		Engine.Run(3.5f);
		Assert.AreEqual(1f, sprite.alpha, 0.01f);

		Engine.Run(0.5f);
		Assert.IsTrue(bubble.activeSelf);
		Assert.Less(sprite.alpha, 1f);
		Assert.IsTrue(Settings.Profile.CrossSessionData.ThumzupHelpEnabled);

		Engine.Run(0.6f);
		Assert.IsFalse(bubble.activeSelf);
		Assert.IsNull(bubble.GetComponent<TweenAlpha>());
		Assert.IsFalse(Settings.Profile.CrossSessionData.ThumzupHelpEnabled);
	}

	[Test]
	public void InputComesBackWhenAWindowWaitingForTheFrameRateCloses()
	{
		var uiManager = DependencyInjector.Resolve<UIManager>();
		Assert.IsTrue(uiManager.IsInputEnabled);
		var window = new GameObject("Window").AddComponent<UIWidget>();
		bool done = false;
		window.WaitFrameRateStabilized(() => done = true);
		Assert.IsFalse(uiManager.IsInputEnabled);

		window.gameObject.SetActive(false);
		Engine.Run(0.5f);
		Assert.IsFalse(done);
		Assert.IsTrue(uiManager.IsInputEnabled);
	}
}
