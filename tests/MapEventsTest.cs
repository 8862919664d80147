using System.Collections.Generic;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;

/// <summary>
/// The map shows the events of the current car, and picking one prepares its race.
/// </summary>
[TestFixture]
public class MapEventsTest
{
	[Test]
	public void MapListsTheCurrentCarsEventsAndPreparesThePickedOne()
	{
		var settings = new OfflineSettings();
		settings.Cars.AddCar(new EVTELIX.Cars.Car(new Car { Id = 1, Class = CarClass.FUN, Tier = Tier.STREET }));
		var profile = new EVTELIX.Profile(settings, 7);
		profile.PlayerCars.Update(new EVTELIX.Network.Thrift.Model.PlayerCars
		{
			CurrentCarId = 11,
			Items = new List<PlayerCar> { new PlayerCar { Id = 11, CarId = 1 }, new PlayerCar { Id = 12, CarId = 1 } }
		});
		settings.Profile = profile;
		DependencyInjector.ReplaceComponent<Settings>(settings);
		DependencyInjector.ReplaceComponent<DragRealtimeGameManager>(new OfflineDragRealtimeGameManager());

		var manager = new OfflineGameEventManager();
		DependencyInjector.InjectObject(manager);
		manager.LoadEventsForCurrentCar();
		manager.SpawnEvents(EventType.TOURNAMENT);

		var events = manager.GameEventsList;
		Assert.That(events.GetGameEventData(EventType.CAREER, false), Is.Not.Null);
		Assert.That(events.SelectedEventType, Is.EqualTo(EventType.TOURNAMENT));
		var tournament = profile.PlayerCars.CurrentCar.FindEventByType(EventType.TOURNAMENT);
		Assert.That(tournament.IsRacePrepareResponseValid(), Is.True);
		Assert.That(tournament.OpponentsCount, Is.EqualTo(5));
		Assert.That(manager.IsGameEventLoading, Is.False);

		// The other car has loaded no events, so the map has none for it.
		profile.PlayerCars.Thrift.CurrentCarId = 12;
		Assert.That(events.Count, Is.EqualTo(0));
		Assert.That(profile.PlayerCars.CurrentCar.Events, Is.Empty);
	}

	[Test]
	public void TheCareerIsRacedInTheClassOfThePlayersCareerStage()
	{
		var settings = new OfflineSettings();
		settings.Cars.AddCar(new EVTELIX.Cars.Car(new Car { Id = 1, Class = CarClass.COMPACT_SPORTS, Tier = Tier.STREET }));
		var profile = new EVTELIX.Profile(settings, 7);
		profile.PlayerCars.Update(new EVTELIX.Network.Thrift.Model.PlayerCars { CurrentCarId = 11, Items = new List<PlayerCar> { new PlayerCar { Id = 11, CarId = 1 } } });
		settings.Profile = profile;
		DependencyInjector.ReplaceComponent<Settings>(settings);
		var manager = new OfflineGameEventManager();
		DependencyInjector.InjectObject(manager);

		// Stage 1 is raced in class level C, the starter car's street compact sports, which the player has.
		manager.LoadEventsForCurrentCar();
		var career = profile.PlayerCars.CurrentCar.FindEventByType(EventType.CAREER);
		Assert.That(profile.PlayerCars.ContainsCarOfAnyClassAndTier(career.CarClassTierRestrictions), Is.True);

		// Stage 2 wants the race compact sports cars (B), which he has not.
		profile.CareerStage = 1;
		manager.LoadEventsForCurrentCar();
		Assert.That(career.CarClassTierRestrictions, Is.EqualTo(new[] { new CarClassTier { Tier = Tier.RACE, CarClass = CarClass.COMPACT_SPORTS } }));
		Assert.That(profile.PlayerCars.ContainsCarOfAnyClassAndTier(career.CarClassTierRestrictions), Is.False);
	}
}
