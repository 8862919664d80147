using System.Collections.Generic;
using System.Linq;
using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;
using UnityEngine;

/// <summary>
/// From the start: a blueprint that a prize box brings is marked new in the storage and
/// the upgrades; the mark survives the player coming back, and once looked at it stays unmarked
/// after the next start.
/// </summary>
public class NewItemMarksTest : StartedGame
{
	[Test]
	public void NewBlueprintMarksSurviveARestart()
	{
		DependencyInjector.Resolve<LoginManager>().RegisterPlayerAndLogin(null);
		Engine.Run(2f);
		DependencyInjector.Resolve<UIManager>().GetScreen<FirstCarController>().OnOkPressed();
		Engine.Run(2f);
		var client = DependencyInjector.Resolve<EVTELIX.Network.Client>();
		Settings.Profile.Thrift.PrizeBoxes = new List<PrizeBox> { new PrizeBox { Id = 1 }, new PrizeBox { Id = 2 } };
		// The first item the inventory ever holds counts as seen; later ones are new.
		client.OpenPrizeBox(1, response => { }, e => Assert.Fail(e.ToString()));
		client.OpenPrizeBox(2, response => { }, e => Assert.Fail(e.ToString()));
		InventoryItem blueprint = Settings.Profile.InventoryItems.Last();
		Assert.IsTrue(Settings.Profile.NewStorageItems.IsNew(blueprint));
		Assert.IsTrue(Settings.Profile.NewUpgrades.IsNew(blueprint));
		DependencyInjector.Resolve<PlayerManager>().Sync(null);

		Start();
		Engine.Run(2f);
		blueprint = Settings.Profile.InventoryItems.Single(item => item.Id == blueprint.Id);
		Assert.IsTrue(Settings.Profile.NewStorageItems.IsNew(blueprint));
		Assert.IsTrue(Settings.Profile.NewUpgrades.IsNew(blueprint));
		Settings.Profile.NewStorageItems.UnMarkStorageItem(blueprint);
		Settings.Profile.NewUpgrades.UnMarkBlueprint(blueprint);
		DependencyInjector.Resolve<PlayerManager>().Sync(null);

		Start();
		Engine.Run(2f);
		blueprint = Settings.Profile.InventoryItems.Single(item => item.Id == blueprint.Id);
		Assert.IsFalse(Settings.Profile.NewStorageItems.IsNew(blueprint));
		Assert.IsFalse(Settings.Profile.NewUpgrades.IsNew(blueprint));
	}
}
