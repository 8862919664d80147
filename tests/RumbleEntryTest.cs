using System.Collections.Generic;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;

/// <summary>
/// Entering a rumble pays its entry and puts the current car in its group; leaving while
/// the group fills gives the entry back, and once the race has started the player races instead.
/// </summary>
[TestFixture]
public class RumbleEntryTest
{
	[Test]
	public void EnteringPaysAndLeavingBeforeTheStartRefunds()
	{
		var settings = new OfflineSettings();
		settings.Cars.AddCar(new EVTELIX.Cars.Car(new Car { Id = 1, Class = CarClass.FUN, Tier = Tier.STREET }));
		var profile = new EVTELIX.Profile(settings, 7);
		profile.PlayerCars.Update(new EVTELIX.Network.Thrift.Model.PlayerCars
		{
			CurrentCarId = 11,
			Items = new List<PlayerCar> { new PlayerCar { Id = 11, CarId = 1 } }
		});
		profile.PremiumFunds = 50;
		settings.Profile = profile;
		DependencyInjector.ReplaceComponent<Settings>(settings);

		var rumbles = new OfflineRumbleEventManager();
		DependencyInjector.InjectObject(rumbles);
		profile.Session.RumbleSets = rumbles.CreateRumblerSet();
		Rumble goldRumble = rumbles.CurrentRumbleSet.Rumbles[0];

		RumbleEnterResponse entered = null;
		rumbles.SendEnterRumbleRequest(goldRumble, r => entered = r);
		Assert.That(entered.Status.State, Is.EqualTo(RumbleState.PREPARATION));
		Assert.That(profile.PremiumFunds, Is.EqualTo(40));
		Assert.That(rumbles.CurrentRumbleInfo.Car.Id, Is.EqualTo(11));

		RumbleLeaveResponse left = null;
		rumbles.SendRumbleLeaveRequest(r => left = r, null);
		Assert.That(left.__isset.error, Is.False);
		Assert.That(profile.PremiumFunds, Is.EqualTo(50));

		rumbles.SendEnterRumbleRequest(goldRumble, r => entered = r);
		rumbles.SetRumbleStatusResponse(RumbleState.STARTED);
		rumbles.SendRumbleLeaveRequest(r => left = r, null);
		Assert.That(left.Error, Is.EqualTo(ResponseError.INVALID_EVENT_STATE));
		Assert.That(profile.PremiumFunds, Is.EqualTo(40));
	}
}
