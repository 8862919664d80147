using System.Linq;
using System.Collections.Generic;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;
using Thrift.Collections;

/// <summary>
/// A team member's map holds the team tournament's entry before the server entered the
/// car, and the offline short-term leaderboard stands on the map with the rank its stats hold.
/// </summary>
[TestFixture]
public class TeamAndShortTermEventsTest
{
	[Test]
	public void MapHoldsTheTeamTournamentAndTheShortTermLeaderboard()
	{
		// Player car 11 is both the only item and the current car, so the current car resolves to
		// car 1, which settings must already hold.
		var settings = new OfflineSettings();
		settings.Cars.AddCar(new EVTELIX.Cars.Car(new Car { Id = 1, Class = CarClass.FUN, Tier = Tier.STREET }));
		var profile = new EVTELIX.Profile(settings, 7);
		profile.PlayerCars.Update(new EVTELIX.Network.Thrift.Model.PlayerCars
		{
			CurrentCarId = 11,
			Items = new List<PlayerCar> { new PlayerCar { Id = 11, CarId = 1 } }
		});
		// Team, member position and the unlocked team event group are all set before the events
		// load; the tournament assertions below read the model built from them.
		profile.Thrift.TeamId = 5;
		profile.Thrift.TeamPosition = TeamPosition.MEMBER;
		profile.Thrift.Locks = new Locks { UnlockedContent = new THashSet<UnlockableContent> { UnlockableContent.EVENT_GROUP_TEAM } };
		// The event id is one past the event type's value. YourPosition and IsInTop below are read
		// from Rank 2 and this prize list, whose only prized place is 3.
		profile.ShortTermStats = new ShortTermLeaderboardStats
		{
			EventId = (int)EventType.SHORT_TERM_LEADERBOARD + 1,
			Rank = 2,
			PlacePrizes = new List<PlacePrize> { new PlacePrize { Place = 3, Prize = new Prize { Funds = 500 } } }
		};
		// The profile is attached to the settings before they are registered, and both components
		// are replaced before the manager is injected, so injection picks up these instances.
		settings.Profile = profile;
		DependencyInjector.ReplaceComponent<Settings>(settings);
		DependencyInjector.ReplaceComponent<DragRealtimeGameManager>(new OfflineDragRealtimeGameManager());

		var manager = new OfflineGameEventManager();
		DependencyInjector.InjectObject(manager);
		// Events load for the current car before they are spawned; the lookups below run after
		// both.
		manager.LoadEventsForCurrentCar();
		manager.SpawnEvents(EventType.TRAINING);

		// The as-cast gives null for a model of another type, so the null check also checks the
		// model's type.
		var team = manager.GameEventsList.GetGameEventData(EventType.TEAM_TOURNAMENT, false) as GameTeamEventModel;
		Assert.That(team, Is.Not.Null);
		Assert.That(team.IsRaceable, Is.True);
		// Not yet assigned and on day 1: the entry as it stands before the server entered the car.
		Assert.That(team.TeamEvent.IsAssigned, Is.False);
		Assert.That(team.TeamEvent.CurrentDay, Is.EqualTo(1));

		var shortTerm = manager.GameEventsList.GetGameEventData(EventType.SHORT_TERM_LEADERBOARD, false) as GameShortTermEventModel;
		Assert.That(shortTerm, Is.Not.Null);
		Assert.That(shortTerm.IsCompleted, Is.False);
		Assert.That(shortTerm.ShortTermLeaderboardEvent.YourPosition, Is.EqualTo(2));
		Assert.That(shortTerm.ShortTermLeaderboardEvent.IsInTop, Is.True);
	}
}

/// <summary>
/// From the start: a member of an offline team picks the team tournament on the
/// map, which registers the team with the player and the car; the standings list the group's
/// offline teams, and a race won counts its points to the team.
/// </summary>
public class TeamTournamentFromTheMapTest : StartedGame
{
	[Test]
	public void MemberRegistersRacesAndSeesTheStandings()
	{
		var uiManager = NewPlayerInTheGarage();
		uiManager.GetScreen<VMGarageMain>().Map();
		UnityEngine.Engine.Run(6f);
		var map = uiManager.GetScreen<MapMainScreenController>();
		// Outside a team the tournament is not picked.
		uiManager.GetScreen<VMMapPanel>().OnPinClick(EventType.TEAM_TOURNAMENT);
		UnityEngine.Engine.Run(1f);
		// While the player is in no team, the pin click leaves the selection on another event.
		Assert.AreNotEqual(EventType.TEAM_TOURNAMENT, DependencyInjector.Resolve<GameEventManager>().GameEventsList.SelectedEventType);

		map.JoinTeam();
		UnityEngine.Engine.Run(1f);
		var search = uiManager.GetScreen<VMSearchTeam>();
		// Rows are named from zero: row Team 2 holds the team labelled Team 3, whose id is 3, the
		// id the points and the team lookup below use.
		search.transform.Find("Teams/Team 2").SendMessage("OnClick");
		search.OpenSelectedTeam();
		UnityEngine.Engine.Run(1f);
		uiManager.GetScreen<TeamInfoController>().OnGuestJoinTeamPressed();
		UnityEngine.Engine.Run(1f);
		// Both screens are closed so the map panel is on top again for the second pin click.
		uiManager.GetScreen<TeamInfoController>().OnBackPressed();
		UnityEngine.Engine.Run(1f);
		uiManager.GetScreen<VMSearchTeam>().OnBackPressed();
		UnityEngine.Engine.Run(2f);

		uiManager.GetScreen<VMMapPanel>().OnPinClick(EventType.TEAM_TOURNAMENT);
		UnityEngine.Engine.Run(2f);
		var car = Settings.Profile.PlayerCars.CurrentCar;
		var tournament = car.FindEventByType(EventType.TEAM_TOURNAMENT);
		Assert.IsNotNull(tournament);
		// Five teams registered; the standings below list one item for each.
		Assert.AreEqual(5, tournament.TeamEventTeamsRegistered);

		uiManager.GetScreen<MapBriefingTeamEventController>().TeamEventStats();
		UnityEngine.Engine.Run(1f);
		var stats = uiManager.GetScreen<TeamEventStatsController>();
		Assert.IsNotNull(stats);
		Assert.AreEqual(5, stats.GetComponentsInChildren<TeamEventStatsItemSubcontroller>().Length);
		stats.OnBackPressed();
		UnityEngine.Engine.Run(1f);

		// The tournament's race, by its briefing's race button, driven on PERFECT shifts: a win
		// counts 10 points to the team.
		UICamera.Tap(UnityEngine.GameObject.Find("Button-Race"));
		GameEventRace race = null;
		// Up to 500 frames of 0.02 s, 10 s of game time, for the race object to appear.
		for (int frame = 0; frame < 500 && race == null; frame++)
		{
			UnityEngine.Engine.Frame(0.02f);
			race = UnityEngine.Object.FindObjectOfType<GameEventRace>();
		}
		Assert.IsNotNull(race);
		UnityEngine.Engine.Run(2f);
		DragRaceEnvironment strip = DependencyInjector.Resolve<EnvironmentManager>().GetDragRaceEnvironment();
		DragHud hud = strip.PlayerController.DragHud;
		hud.AcceleratorDown();
		// The accelerator stays down; a gear is taken only on a PERFECT grade, for at most 3000
		// fixed steps.
		for (int tick = 0; tick < 3000 && !strip.PlayerController.Finished; tick++)
		{
			UnityEngine.Engine.Frame(UnityEngine.Time.fixedDeltaTime);
			if (hud.RpmGrade == Grade.PERFECT)
				hud.Gear();
		}
		UnityEngine.Engine.Run(3f);
		var result = uiManager.GetScreen<VMResultScreen>();
		Assert.IsNotNull(result);
		List<TeamEventLeaderboard> standings = null;
		// Standings are read right after the call, so the callback must run before it returns; the
		// error callback fails the test.
		DependencyInjector.Resolve<TeamsManager>().CheckTeamTournamentLeaderboard(s => standings = s, () => Assert.Fail());
		// A win counts 10 points to team 3; a loss leaves 0.
		Assert.AreEqual(result.playerStatistics.Winner ? 10 : 0, standings[0].Teams.Single(t => t.Team.Id == 3).Points);
		Team team = null;
		DependencyInjector.Resolve<TeamsManager>().GetTeam(3, t => team = t);
		TeamEventMemberFullInfo member = team.EventMembers.Single().Members.Single();
		// One race: exactly one of win and loss.
		Assert.AreEqual(1, member.Win + member.Loss);
	}

	[Test]
	public void ShortTermLeaderboardPlacesARaceOfIt()
	{
		var uiManager = NewPlayerInTheGarage();
		uiManager.GetScreen<VMGarageMain>().Map();
		UnityEngine.Engine.Run(6f);
		// The map presents the car's short-term leaderboard once, with its description; then its pin.
		var presentation = uiManager.GetScreen<VMSimpleMessagePopup>();
		// The message is read from the popup's private field named context; renaming that field
		// breaks this lookup.
		var context = (VMSimpleMessagePopupContext)typeof(VMSimpleMessagePopup).GetField("context", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(presentation);
		Assert.AreEqual("labelShortTermLeaderboardDescription".Localize(), context.Message);
		presentation.OnOkPressed();
		UnityEngine.Engine.Run(1f);
		uiManager.GetScreen<VMMapPanel>().OnPinClick(EventType.SHORT_TERM_LEADERBOARD);
		UnityEngine.Engine.Run(2f);
		// The profile holds no short-term stats before the leaderboard's first race.
		Assert.IsNull(Settings.Profile.ShortTermStats);

		UICamera.Tap(UnityEngine.GameObject.Find("Button-Race"));
		GameEventRace race = null;
		for (int frame = 0; frame < 500 && race == null; frame++)
		{
			UnityEngine.Engine.Frame(0.02f);
			race = UnityEngine.Object.FindObjectOfType<GameEventRace>();
		}
		Assert.IsNotNull(race);
		UnityEngine.Engine.Run(2f);
		DragRaceEnvironment strip = DependencyInjector.Resolve<EnvironmentManager>().GetDragRaceEnvironment();
		strip.PlayerController.DragHud.AcceleratorDown();
		for (int tick = 0; tick < 3000 && !strip.PlayerController.Finished; tick++)
		{
			UnityEngine.Engine.Frame(UnityEngine.Time.fixedDeltaTime);
			if (strip.PlayerController.DragHud.RpmGrade == Grade.PERFECT)
				strip.PlayerController.DragHud.Gear();
		}
		UnityEngine.Engine.Run(3f);
		Assert.IsNotNull(uiManager.GetScreen<VMResultScreen>());
		ShortTermLeaderboardStats stats = Settings.Profile.ShortTermStats;
		Assert.IsNotNull(stats);
		// InRange includes both bounds, 1 and 10.
		Assert.That(stats.Rank, Is.InRange(1, 10));
		Assert.AreEqual(3, stats.PlacePrizes.Count);
		// The time is taken before the result screen is left.
		float time = uiManager.GetScreen<VMResultScreen>().playerStatistics.Time;

		// Back on the map, the leaderboard's prizes popup shows the first place's cash.
		uiManager.GetScreen<VMResultScreen>().OnRacePressed();
		UnityEngine.Engine.Run(3f);
		uiManager.GetScreen<VMRaceAwardsScreen>().OnBlueprintsOkPressed();
		UnityEngine.Engine.Run(4f);
		// The briefing shows the place and the car's best time over the distance, this race's.
		var briefing = uiManager.GetScreen<MapBriefingShortTermController>();
		UILabel[] labels = briefing.GetComponentsInChildren<UILabel>();
		Assert.AreEqual(stats.Rank.ToString(), labels.Single(l => l.name == "positionLabel").text);
		// Three decimals: a time of 12.3456 shows as 12.346.
		Assert.AreEqual(time.ToString("0.000"), labels.Single(l => l.name == "bestTimeLabel").text);
		briefing.OpenShortTermLeaderboard();
		UnityEngine.Engine.Run(1f);
		uiManager.GetScreen<ShortTermLeaderboardController>().ShowPrizes();
		UnityEngine.Engine.Run(1f);
		var prizes = uiManager.GetScreen<ShortTermLeaderboardPrizesController>();
		Assert.AreEqual("3,000", prizes.GetComponentInChildren<ItemSmallFundsSubcontroller>().GetComponentInChildren<UILabel>().text);
	}

	[Test]
	public void ClanStandingsShowTheCarsPointsAndTheTournamentsTimeLeft()
	{
		var uiManager = NewPlayerInTheGarage();
		OpenTheMap();
		uiManager.GetScreen<VMMapPanel>().OnPinClick(EventType.CLAN_TOURNAMENT);
		UnityEngine.Engine.Run(2f);
		uiManager.GetScreen<MapBriefingClanTournamentController>().OpenClanRaceStandings();
		UnityEngine.Engine.Run(1f);
		// The running tournament: the car's own clan points, and the time left the offline clan
		// stats give; the finished tournament's part stays hidden.
		var standings = uiManager.GetScreen<VMClanRaceStandings>();
		// The car has earned no clan points yet.
		Assert.AreEqual("0", standings.transform.Find("CurrentStats/Label-ClanPoints").GetComponent<UILabel>().text);
		// The localized prefix and the time left are joined by one space.
		Assert.AreEqual("clanEventTileLeft".Localize() + " 3d:11:20", standings.transform.Find("CurrentStats/Label-TimeLeft").GetComponent<UILabel>().text);
		Assert.IsFalse(standings.transform.Find("FinalStats").gameObject.activeSelf);
		standings.OnOkPressed();
		UnityEngine.Engine.Run(1f);
		// OK closes the standings screen.
		Assert.IsNull(uiManager.GetScreen<VMClanRaceStandings>());
	}
}
