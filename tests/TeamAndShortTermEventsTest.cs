using System.Collections.Generic;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;
using Thrift.Collections;

/// <summary>
/// Job 23: a team member's map holds the team tournament's entry before the server entered the
/// car, and a short-term leaderboard that has ended stands on the map with the rank it ended at.
/// </summary>
[TestFixture]
public class TeamAndShortTermEventsTest
{
	[Test]
	public void MapHoldsTheTeamTournamentAndTheEndedShortTermLeaderboard()
	{
		var settings = new OfflineSettings();
		settings.Cars.AddCar(new EVTELIX.Cars.Car(new Car { Id = 1, Class = CarClass.FUN, Tier = Tier.STREET }));
		var profile = new EVTELIX.Profile(settings, 7);
		profile.PlayerCars.Update(new EVTELIX.Network.Thrift.Model.PlayerCars
		{
			CurrentCarId = 11,
			Items = new List<PlayerCar> { new PlayerCar { Id = 11, CarId = 1 } }
		});
		profile.Thrift.TeamId = 5;
		profile.Thrift.TeamPosition = TeamPosition.MEMBER;
		profile.Thrift.Locks = new Locks { UnlockedContent = new THashSet<UnlockableContent> { UnlockableContent.EVENT_GROUP_TEAM } };
		profile.ShortTermStats = new ShortTermLeaderboardStats
		{
			EventId = 3,
			Rank = 2,
			PlacePrizes = new List<PlacePrize> { new PlacePrize { Place = 3, Prize = new Prize { Funds = 500 } } }
		};
		settings.Profile = profile;
		DependencyInjector.ReplaceComponent<Settings>(settings);
		DependencyInjector.ReplaceComponent<DragRealtimeGameManager>(new OfflineDragRealtimeGameManager());

		var manager = new OfflineGameEventManager();
		DependencyInjector.InjectObject(manager);
		manager.LoadEventsForCurrentCar();
		manager.SpawnEvents(EventType.TEAM_TOURNAMENT);

		var team = manager.GameEventsList.GetGameEventData(EventType.TEAM_TOURNAMENT, false) as GameTeamEventModel;
		Assert.That(team, Is.Not.Null);
		Assert.That(team.IsRaceable, Is.True);
		Assert.That(team.TeamEvent.IsAssigned, Is.False);
		Assert.That(team.TeamEvent.CurrentDay, Is.EqualTo(1));

		var shortTerm = manager.GameEventsList.GetGameEventData(EventType.SHORT_TERM_LEADERBOARD, false) as GameShortTermEventModel;
		Assert.That(shortTerm, Is.Not.Null);
		Assert.That(shortTerm.IsCompleted, Is.True);
		Assert.That(shortTerm.ShortTermLeaderboardEvent.YourPosition, Is.EqualTo(2));
		Assert.That(shortTerm.ShortTermLeaderboardEvent.IsInTop, Is.True);
	}
}
