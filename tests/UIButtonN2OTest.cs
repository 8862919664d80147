using NUnit.Framework;
using UnityEngine;

/// <summary>
/// The game's button (UIButtonN2O) in a started game: a press and release runs its click; a press
/// on the button disabled with a reason shows the reason in an alert and runs no click.
/// </summary>
public class UIButtonN2OTest : StartedGame
{
	[Test]
	public void PressClicksAndADisabledButtonShowsWhy()
	{
		var go = new GameObject("Button-Test");
		go.AddComponent<UISprite>();
		go.AddComponent<BoxCollider>();
		var button = go.AddComponent<UIButtonN2O>();
		int clicks = 0;
		button.onAfterAnimationClick.Add(new EventDelegate(() => clicks++));
		Engine.Frame(0.02f);

		button.EmulatePress();
		Assert.AreEqual(1, clicks);

		button.SetEnabled(false, "labelLockMarket");
		button.EmulatePress();
		Engine.Run(0.5f);
		Assert.AreEqual(1, clicks);
		var alert = Object.FindObjectOfType<Alert>();
		Assert.IsNotNull(alert);
		Assert.AreEqual("labelLockMarket".Localize(), alert.Message);
	}
}
