using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;
using UnityEngine;

/// <summary>
/// Job 11 through the start's own wiring: from the garage hub the player opens the upgrades of a
/// category, taps the list's first item, installs it on its unit (paying its price) and takes it
/// off again.
/// </summary>
public class UpgradesTests : StartedGame
{
	[Test]
	public void InstallsTheFirstItemOfACategoryAndRemovesIt()
	{
		DependencyInjector.Resolve<LoginManager>().RegisterPlayerAndLogin(null);
		Engine.Run(2f);
		var uiManager = DependencyInjector.Resolve<UIManager>();
		uiManager.GetScreen<FirstCarController>().OnOkPressed();
		Engine.Run(2f);

		uiManager.GetScreen<VMGarageMain>().Upgrade();
		Engine.Run(1f);
		uiManager.GetScreen<VMUpgradeCategories>().OpenUpgrades(UpgradeCategory.ENGINE);
		Engine.Run(1f);
		var screen = uiManager.GetScreen<UpgradesScreenController>();
		Assert.IsNotNull(screen);

		var car = Settings.Profile.PlayerCars.CurrentCar;
		Settings.Profile.Funds = 1000000;
		GameObject first = GameObject.Find("Element-0000");
		first.SendMessage("OnPress", true);
		first.SendMessage("OnPress", false);
		UpgradeItemDataModel item = first.GetComponent<UpgradeItemSubcontroller>().DataModel;
		UpgradeUnit unit = item.Unit;
		Assert.IsFalse(car.HaveActiveUpgrade(UpgradeCategory.ENGINE, unit));

		screen.InstallButtonPressed();
		Engine.Run(4f);
		Assert.IsTrue(car.HaveActiveUpgrade(UpgradeCategory.ENGINE, unit));
		Assert.AreEqual(1000000 - item.InstallPrice.Amount, Settings.Profile.Funds);

		screen.RemoveButtonPressed();
		Engine.Run(4f);
		Assert.IsFalse(car.HaveActiveUpgrade(UpgradeCategory.ENGINE, unit));
	}
}
