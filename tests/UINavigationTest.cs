using NUnit.Framework;
using UnityEngine;

/// <summary>
/// Job 52: the gamepad's directions move the highlight between the navigation items of the shown
/// screen, to the nearest one in the pressed direction, and select presses the highlighted one.
/// </summary>
public class UINavigationTest : StartedGame
{
	/// <summary>
	/// A pad whose presses the test gives, one a frame, in place of the arrow keys and Enter.
	/// </summary>
	class Pad : N2OUINavigation
	{
		public Vector2 direction;
		public bool select;

		protected override Vector2 GetNavigation()
		{
			var pressed = direction;
			direction = Vector2.zero;
			return pressed;
		}

		protected override bool GetSelectDown()
		{
			var pressed = select;
			select = false;
			return pressed;
		}
	}

	static NoBindingButton Item(Transform screen, string name, float x, System.Action onClick)
	{
		var go = new GameObject(name);
		go.transform.parent = screen;
		go.transform.localPosition = new Vector3(x, 0f, 0f);
		go.AddComponent<UISprite>();
		go.AddComponent<BoxCollider>();
		var button = go.AddComponent<NoBindingButton>();
		button.onAfterAnimationClick.Add(new EventDelegate(() => onClick()));
		go.AddComponent<N2OUINavigationClickable>();
		return button;
	}

	[Test]
	public void DirectionsMoveTheHighlightAndSelectPressesIt()
	{
		DependencyInjector.Resolve<LoginManager>().RegisterPlayerAndLogin(null);
		Engine.Run(2f);
		var uiManager = DependencyInjector.Resolve<UIManager>();
		BaseScreenController screen = null;
		foreach (var shown in uiManager.Camera.GetComponentsInChildren<BaseScreenController>())
			if (shown.IsShown) screen = shown;
		Assert.IsNotNull(screen, "a screen is shown after the login");
		string clicked = null;
		Item(screen.transform, "Left", -100f, () => clicked = "Left");
		Item(screen.transform, "Right", 100f, () => clicked = "Right");
		var pad = new GameObject("Pad").AddComponent<Pad>();
		Engine.Frame(0.02f);

		pad.select = true;
		Engine.Frame(0.02f);
		Assert.IsNotNull(pad.currentItem, "select with nothing highlighted takes the first item");
		var first = pad.currentItem.name;
		Assert.AreEqual(first, clicked);

		pad.direction = first == "Left" ? Vector2.right : Vector2.left;
		Engine.Frame(0.02f);
		Assert.AreNotEqual(first, pad.currentItem.name);
		pad.select = true;
		Engine.Frame(0.02f);
		Assert.AreEqual(pad.currentItem.name, clicked);
	}
}
