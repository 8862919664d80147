using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;
using UnityEngine;

/// <summary>
/// From the start: the arrow keys move the UI root's highlight to the garage hub's map
/// button, and on the garage's upgrades screen along the action buttons; the TV pad's A button
/// presses the highlighted one: a disabled button refuses, the install button installs the
/// selected unit; on the map the arrows reach the career briefing's race button, and A races.
/// </summary>
public class UINavigationTest : StartedGame
{
	static void Key(KeyCode key)
	{
		Input.Hold(key, 1);
		Engine.Run(0.1f);
	}

	[Test]
	public void ArrowsMoveTheHighlightAndThePadsAPressesIt()
	{
		var uiManager = NewPlayerInTheGarage();
		N2OUINavigationRoot root = N2OUINavigationRoot.Instance;
		// The UI root's own, not one made on demand.
		Assert.IsNotNull(root.GetComponent<UIRoot>());
		Key(KeyCode.RightArrow);
		Assert.AreEqual("Button-Map", root.currentItem.name);

		uiManager.GetScreen<VMGarageMain>().Upgrade();
		Engine.Run(1f);
		uiManager.GetScreen<VMUpgradeCategories>().OpenUpgrades(UpgradeCategory.ENGINE);
		Engine.Run(1f);

		Key(KeyCode.RightArrow);
		Assert.AreEqual("installButton", root.currentItem.name);
		Key(KeyCode.RightArrow);
		Assert.AreEqual("manageButton", root.currentItem.name);
		var car = Settings.Profile.PlayerCars.CurrentCar;
		int installed = car.GetTotalInstalledUpgradesCount(UpgradeCategory.ENGINE);
		Key(AndroidTVGamepadInput.KeyCode.A);
		Assert.IsTrue(GamepadInput.IsPresent());
		Assert.AreEqual(installed, car.GetTotalInstalledUpgradesCount(UpgradeCategory.ENGINE));

		Key(KeyCode.LeftArrow);
		Assert.AreEqual("installButton", root.currentItem.name);
		Key(AndroidTVGamepadInput.KeyCode.A);
		Engine.Run(3f);
		Assert.AreEqual(installed + 1, car.GetTotalInstalledUpgradesCount(UpgradeCategory.ENGINE));

		// Back to the garage and on to the map: from the career's briefing the arrows reach its
		// race button, and A starts the race.
		Key(KeyCode.Escape);
		Engine.Run(1f);
		uiManager.GetScreen<VMUpgradeCategories>().OnBackPressed();
		Engine.Run(2f);
		OpenTheMap();
		uiManager.GetScreen<VMMapPanel>().OnPinClick(EventType.CAREER);
		Engine.Run(2f);
		Key(KeyCode.UpArrow);
		Key(KeyCode.UpArrow);
		Assert.AreEqual("Button-Race", root.currentItem.name);
		Key(AndroidTVGamepadInput.KeyCode.A);
		Engine.Run(4f);
		Assert.IsNotNull(Object.FindObjectOfType<GameEventRace>());
	}
}
