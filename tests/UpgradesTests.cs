using System.Linq;
using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;
using UnityEngine;

/// <summary>
/// Through the start's own wiring: from the garage hub the player opens the upgrades of a
/// category, taps the list's first item, installs it on its unit (paying its price, the car's
/// figures and rank growing, the race car's as the data's) and takes it off again; a tyres
/// upgrade grips the car; a blueprint bought on the market from there
/// is listed and sold.
/// </summary>
public class UpgradesTests : StartedGame
{
	[Test]
	public void InstallsTheFirstItemOfACategoryAndRemovesIt()
	{
		var uiManager = NewPlayerInTheGarage();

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

		float power = car.Power;
		int rank = car.CarRank;
		short torque = car.Details.MaxTorque;
		screen.InstallButtonPressed();
		Engine.Run(4f);
		Assert.IsTrue(car.HaveActiveUpgrade(UpgradeCategory.ENGINE, unit));
		Assert.AreEqual(1000000 - item.InstallPrice.Amount, Settings.Profile.Funds);
		// The car's figures, its rank and the race car built from it grow with the upgrade.
		Assert.Greater(car.Power, power);
		Assert.AreEqual(rank + item.CarRankAffect, car.CarRank);
		Assert.Greater(item.CarRankAffect, 0);
		// The chart then draws the car with the upgrade taken off: the torque before the install.
		Assert.AreEqual(torque.ToString(), screen.GetComponentsInChildren<UILabel>().Single(label => label.name == "changedMaxLabel").text);
		Assert.Greater(CarFactory.WithUpgrades(car).MaxTorque, torque);
		// The race car's peak torque is the torque the screen and the data give, counted once.
		Assert.AreEqual(Mathf.RoundToInt(car.GetActiveUpgradesResult().Torque), CarFactory.WithUpgrades(car).MaxTorque);

		screen.RemoveButtonPressed();
		Engine.Run(4f);
		Assert.IsFalse(car.HaveActiveUpgrade(UpgradeCategory.ENGINE, unit));
		Assert.AreEqual(power, car.Power, 0.001f);
		Assert.AreEqual(rank, car.CarRank);
	}

	[Test]
	public void ATyresUpgradeGripsTheCarAndTheRaceCarsTyres()
	{
		var uiManager = NewPlayerInTheGarage();
		uiManager.GetScreen<VMGarageMain>().Upgrade();
		Engine.Run(1f);
		uiManager.GetScreen<VMUpgradeCategories>().OpenUpgrades(UpgradeCategory.TIRES);
		Engine.Run(1f);
		var car = Settings.Profile.PlayerCars.CurrentCar;
		float grip = car.GetActiveUpgradesResult().Grip;
		Assert.Greater(grip, 0f);

		Press(GameObject.Find("Element-0000"));
		uiManager.GetScreen<UpgradesScreenController>().InstallButtonPressed();
		Engine.Run(4f);
		Assert.Greater(car.GetActiveUpgradesResult().Grip, grip);
		Assert.Greater(CarFactory.WithUpgrades(car).TyresFrontFrictionMultiplier, car.Details.TyresFrontFrictionMultiplier);
		Assert.Greater(CarFactory.WithUpgrades(car).TyresRearFrictionMultiplier, car.Details.TyresRearFrictionMultiplier);
	}

	[Test]
	public void ABlueprintBoughtOnTheMarketIsListedAndSold()
	{
		var uiManager = NewPlayerInTheGarage();
		uiManager.GetScreen<VMGarageMain>().Upgrade();
		Engine.Run(1f);
		uiManager.GetScreen<VMUpgradeCategories>().OpenUpgrades(UpgradeCategory.ENGINE);
		Engine.Run(1f);
		var screen = uiManager.GetScreen<UpgradesScreenController>();

		Settings.Profile.PremiumFunds = 1000;
		screen.MarketButtonPressed();
		Engine.Run(2f);
		// The market's cards hide their own parts, not the layer they are shown in.
		Assert.AreEqual(1f, GameObject.Find("Layer-Main").GetComponent<UIPanel>().alpha);
		Press(GameObject.Find("Item-0"));
		Engine.Run(2f);
		InventoryItem blueprint = Settings.Profile.InventoryItems.Single();
		Assert.AreEqual(UpgradeCategory.ENGINE, blueprint.UpgradeBlueprint.Category);
		uiManager.GetScreen<VMInventory>().OnBackPressed();
		Engine.Run(2f);

		// The bought blueprint is the upgrades list's selection when the screen shows again.
		var card = Object.FindObjectsOfType<UpgradeItemSubcontroller>().Single(e => e.DataModel != null && e.DataModel.InventoryItem == blueprint);
		Assert.IsTrue(card.gameObject.activeInHierarchy);
		int funds = Settings.Profile.Funds;
		screen.ManageButtonPressed();
		Engine.Run(2f);
		uiManager.GetScreen<ManageBlueprintScreen>().SellButtonPressed();
		Engine.Run(3f);
		Assert.IsEmpty(Settings.Profile.InventoryItems);
		Assert.Greater(Settings.Profile.Funds, funds);
		Assert.IsFalse(Object.FindObjectsOfType<UpgradeItemSubcontroller>().Any(e => e.DataModel != null && e.DataModel.InventoryItem == blueprint));
		// Nothing is selected then: a row's difference lies in its badge, which the screen hides.
		Assert.AreEqual(0f, screen.transform.Find("Parameters/DiffBackgroundWidget-0/DiffValueLabel-0").GetComponent<UILabel>().parent.alpha);
		Assert.IsNotNull(uiManager.GetScreen<UpgradesScreenController>());
	}

	[Test]
	public void EachCategorysScreenShowsItsOwnParameterRows()
	{
		var uiManager = NewPlayerInTheGarage();
		uiManager.GetScreen<VMGarageMain>().Upgrade();
		Engine.Run(1f);
		uiManager.GetScreen<VMUpgradeCategories>().OpenUpgrades(UpgradeCategory.ENGINE);
		Engine.Run(1f);
		uiManager.GetScreen<UpgradesScreenController>().OnBackPressed();
		Engine.Run(1f);
		uiManager.GetScreen<VMUpgradeCategories>().OpenUpgrades(UpgradeCategory.WEIGHT);
		Engine.Run(1f);
		// The second copy of the screen draws its rows (an array of records) into its own labels.
		Transform rows = uiManager.GetScreen<UpgradesScreenController>().transform.Find("Parameters");
		Assert.AreEqual("UpgradeParam_WEIGHT", rows.Find("NameLabel-0").GetComponent<UILabel>().text);
	}

	private static void Press(GameObject button)
	{
		button.SendMessage("OnPress", true);
		button.SendMessage("OnPress", false);
	}
}
