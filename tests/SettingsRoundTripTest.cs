using System.IO;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;
using Thrift.Collections;

[TestFixture]
public class SettingsRoundTripTest
{
	[Test]
	public void SettingsWithProfileLoadBackEqual()
	{
		var settings = new OfflineSettings();
		var profile = new EVTELIX.Profile(settings, 7);
		profile.Funds = 1500;
		profile.PremiumFunds = 20;
		profile.Thrift.Achievements = new THashSet<Achievement> { new Achievement { Type = AchievementType.CAR_EACH_CLASS_OF_RACE, Value = 1, Progress = 3, MaxProgress = 10 } };
		profile.Locks.UnlockedContent.Add(UnlockableContent.GEARBOX_TUNING);
		profile.CrossSessionData.PromoterRacesMaximum = 12;
		var blueprint = new InventoryItem { Id = 3, UpgradeBlueprint = new UpgradeBlueprint { CarId = 1 } };
		profile.InventoryItems = new System.Collections.Generic.List<InventoryItem> { blueprint };
		// Unmarking the blueprint means IsNew is false, which has to survive the round trip.
		profile.NewUpgrades.UnMarkBlueprint(blueprint);
		settings.Profile = profile;

		var loader = new SettingsLoader("device-id", string.Empty, null);
		var saved = new MemoryStream();
		loader.SaveToStream(settings, saved);
		// Loading reads a copy of the saved bytes, not the stream that was written.
		Settings loaded = loader.LoadFromStream(new MemoryStream(saved.ToArray()));

		Assert.That(loaded.Profile.Id, Is.EqualTo(7));
		// Thrift structs compare by value, so every field of the profile has to come back.
		Assert.That(loaded.Profile.Thrift, Is.EqualTo(profile.Thrift));
		Assert.That(loaded.Profile.CrossSessionData.PromoterRacesMaximum, Is.EqualTo(12));
		Assert.That(loaded.Profile.NewUpgrades.IsNew(blueprint), Is.False);
	}
}
