/*
 * Drives the map screen and the screens reached from it through UI tests that run in offline mode.
 * Init resolves the offline mode manager and settings into fields that every test reads, and each
 * test is an iterator that yields scene loads, presses and waits in order. Tests change the
 * profile or current car before or after loading a scene to steer what the map shows. Some tests
 * swap in a game event manager whose PrepareRace throws, so the test fails if a race prepare is
 * attempted. The rating ladder test runs one helper coroutine twice in a row.
 */
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;

using NUnit.Framework;

using System;
using System.Collections;

using UnityEngine;
using UnityEngine.UI;

using EventType = EVTELIX.Network.Thrift.Model.EventType;
#pragma warning disable 219

public class UITestMap : UITestWithRacesAbstract
{
	/// <summary>
	/// Resolved in Init, then used as the source of offline clan stats objects for the current car.
	/// </summary>
	private OfflineModeManager offlineModeManager;
	private Settings settings;

	#region UITest methods

	/// <summary>
	/// Runs before each test; the tests below dereference settings and offlineModeManager without
	/// checks, so they rely on this having set both fields.
	/// </summary>
	[UISetUp]
	public void Init()
	{
		offlineModeManager = DependencyInjector.Resolve<OfflineModeManager>();
		offlineModeManager.EnableOfflineMode();
		settings = DependencyInjector.Resolve<Settings>();
	}

	[UITest]
	public IEnumerable ClanEventStatsAreShownWhenClanStatsButtonIsPressed()
	{
		settings.Profile.PlayerCars.CurrentCar.EarnedClanPoints = 500;	// Clan event current stats are contributed by the player car stats
		yield return LoadSceneWithScreen<VMGarageMain>("Garage");
		yield return Press("Button-Map");
		yield return WaitFor(new ScreenAppeared<MapMainScreenController>());
		yield return WaitFor(new ScreenAppeared<VMMapPanel>());
		yield return ClickMapPin(EventType.CLAN_TOURNAMENT);
		yield return Press("ClanTournament/Button-Standings");
		yield return WaitFor(new ScreenAppeared<VMClanRaceStandings>());
		yield return AssertLabel("CurrentStats/Label-ClanPoints", "500");
		// Exact string match: the label must equal the localized prefix, a space, then the
		// countdown text produced from the offline clan event data.
		yield return AssertLabel("CurrentStats/Label-TimeLeft", Localization.Get("clanEventTileLeft") + " 3d:11:20");
		yield return Press("Button-OK");
		yield return WaitFor(new ScreenDisappeared<VMClanRaceStandings>());
		yield return WaitFor(new ScreenAppeared<MapMainScreenController>());
	}
		
	[UITest]
	public IEnumerable ClanEventFinalStatsAreShownIfReceivedFromServer()
	{
		settings.Profile.PlayerCars.CurrentCar.FinalClanRaceStats = offlineModeManager.CreateClanRaceStats(); // Final values are set for the car instead of for the clan
		settings.Profile.PlayerCars.CurrentCar.FinalClanMemberStats = offlineModeManager.CreateClanMemberStats();
		yield return LoadSceneWithScreen<VMGarageMain>("Garage");
		yield return Press("Button-Map");
		// No pin click is needed here, because the test expects the map to open straight into the
		// standings screen once final stats are on the car.
		yield return WaitFor(new ScreenAppeared<VMClanRaceStandings>());
		yield return AssertLabel("FinalStats/Container/Label-Contribution", "500");
		yield return AssertLabel("FinalStats/Sprite/Container/02-Label-Award", "19999");
		yield return Press("Button-OK");
		yield return WaitFor(new ScreenDisappeared<VMClanRaceStandings>());
		yield return WaitFor(new ScreenAppeared<MapMainScreenController>());
	}

	[UITest]
	public IEnumerable DontSendPrepareRequestForNonRaceableEvents()
	{
		// The replacement has to be in place before the scene loads so the map screen uses it
		// instead of the default manager.
		var gameEventManager = new ExceptionThrowingGameEventManager();
		ReplaceComponent<GameEventManager>(gameEventManager);
		var playerCar = settings.Profile.PlayerCars.CurrentCar;
		gameEventManager.LoadEvents(playerCar, () => { }); // get current state from the server
		playerCar.LastEventsSync = DateTime.Now; // disable sending TournamentGetAll
		playerCar.MapSelectedEventType = EventType.CAREER; // select career event
		playerCar.GetMapSelectedGameEvent().State = EventState.COMPLETED; // complete it manually
		yield return LoadSceneWithScreen<MapMainScreenController>("Garage");
		// The following dialog should appear without prepare request sent because career event can't be raced now.
		// Sending prepare request will throw and propagate exception to NUnit test.
		yield return WaitFor(new ObjectAppeared("Button-CarDealer"));
	}

	/// <summary>
	/// Any call to PrepareRace throws, so a test using this manager fails as soon as the map tries
	/// to prepare a race.
	/// </summary>
	private class ExceptionThrowingGameEventManager : OfflineGameEventManager
	{
		public override void PrepareRace(GameEvent gameEvent, Action onSuccess, Action onSyncLost, Action onFailure = null)
		{
			throw new Exception("Prepare should not be called");
		}
	}

	[UITest]
	public IEnumerable CarNameIsDisplayedCorrectlyInTheMapHeader()
	{
		yield return LoadSceneWithScreen<MapMainScreenController>("Garage");
		// Checked right after the scene loads, without waiting; the header label must equal the
		// current car's name exactly.
		Assert.That(LabelText("Label-CarName"), Is.EqualTo(settings.Profile.PlayerCars.CurrentCar.Name));
	}

	[UITest]
	public IEnumerable ByClickingRaceEventIconRaceSceneIsOpened()
	{
		yield return LoadSceneWithScreen<MapMainScreenController>("Garage");
		yield return ClickMapPin(EventType.TOURNAMENT);
		yield return WaitFor(new ObjectAppeared("ContentWidget/Distance_Stage"));
		yield return WaitFor(new ObjectAppeared("ContentWidget/OpponentInfo"));
		yield return WaitFor(new ObjectAppeared("ContentWidget/RewardsPrefab"));
		// The distance label must equal the localized distance of the event the car currently has
		// selected on the map.
		Assert.That(LabelText("ContentWidget/Distance_Stage/01-Label-Distance"), Is.EqualTo(settings.Profile.PlayerCars.CurrentCar.GetMapSelectedGameEvent().Distance.Localize()));
		yield return Press("ContentWidget/Button-Race");
		yield return WaitFor(new SceneLoaded("Race"));
		// The race counts as loaded once this named object appears at the scene root.
		yield return WaitFor(new ObjectAppeared("/subaru_sti_2011"));
	}

	[UITest]
	public IEnumerable CompletedEventCanNotBeRaced()
	{
		yield return LoadSceneWithScreen<MapMainScreenController>("Garage");
		GameEvent gameEvent = settings.Profile.PlayerCars.CurrentCar.FindEventByType(EventType.TRAINING);
		// Set after the scene loads but before the pin click, so the briefing opened by the click
		// sees the event as completed.
		gameEvent.State = EventState.COMPLETED;
		yield return ClickMapPin(EventType.TRAINING);
		yield return WaitFor(new ObjectAppeared("ContentWidget/ModernEvents"));
		// A completed event still shows its briefing, but its race button must be disabled.
		Assert.False(GameObject.Find("ContentWidget/ModernEvents/BlockBottom/Button-Race").GetComponent<UIButtonN2O>().IsEnabled);
	}

	[UITest]
	public IEnumerable ByClickingGarageIconGarageSceneIsOpened()
	{
		yield return LoadSceneWithScreen<MapMainScreenController>("Garage");
		yield return PressGarage();
		yield return WaitFor(new ScreenAppeared<VMGarageMain>());
	}

	[UITest]
	public IEnumerable CompletedClanRaceDetailsClosedWhenEventIsAutorefreshed()
	{
		var gameEventManager = new StatusUpdatingGameEventManager();
		ReplaceComponent<GameEventManager>(gameEventManager);
		yield return LoadSceneWithScreen<MapMainScreenController>("Garage");
		// Same sync timestamp trick as in the prepare test above, applied after the scene has
		// loaded.
		settings.Profile.PlayerCars.CurrentCar.LastEventsSync = DateTime.Now;
		var gameEvent = settings.Profile.PlayerCars.CurrentCar.FindEventByType(EventType.CLAN_TOURNAMENT);
		// Activation is 5 seconds ahead and the test then waits 5 seconds, so by the time it looks
		// for the refresh button the activation time has passed.
		gameEvent.NextActivationTime = DateTime.Now.AddSeconds(5);
		gameEvent.State = EventState.COMPLETED;
		yield return ClickMapPin(EventType.CLAN_TOURNAMENT);
		yield return new WaitForSeconds(5f);
		yield return WaitFor(new ObjectAppeared("Button-Refresh"));
		// The replacement manager throws if a prepare is sent while the event is still completed,
		// so pressing refresh must not lead to a prepare before the event is refreshed.
		yield return Press("Button-Refresh");
		yield return WaitFor(new ScreenAppeared<PromoterController>());
		yield return Press("Button-Accept");
		yield return new WaitForSeconds(2f);
		yield return WaitFor(new ScreenAppeared<VMCrewCooldown>());
		yield return Press("Button-Activation");
	}

	[UITest]
	public IEnumerable ByClickingClanRaceRefreshPromoterIsOpened()
	{
		var gameEventManager = new StatusUpdatingGameEventManager();
		ReplaceComponent<GameEventManager>(gameEventManager);
		yield return LoadSceneWithScreen<MapMainScreenController>("Garage");
		settings.Profile.PromoterRefreshPopupShowed = true;
		settings.Profile.PlayerCars.CurrentCar.LastEventsSync = DateTime.Now;
		var gameEvent = settings.Profile.PlayerCars.CurrentCar.FindEventByType(EventType.CLAN_TOURNAMENT);
		// With 999 seconds the event stays inactive for the whole test, unlike the 5 second case
		// above; refresh is pressed after only 1 second.
		gameEvent.NextActivationTime = DateTime.Now.AddSeconds(999);
		gameEvent.State = EventState.COMPLETED;
		yield return ClickMapPin(EventType.CLAN_TOURNAMENT);
		yield return new WaitForSeconds(1.0f);
		yield return Press("Button-Refresh");
		yield return WaitFor(new ScreenAppeared<PromoterController>());
		yield return Press("Button-Accept");
		yield return new WaitForSeconds(2f);
		yield return WaitFor(new ScreenAppeared<VMCrewCooldown>());
		yield return Press("Button-Activation");
	}

	[UITest]
	public IEnumerable OpenClanRaceBySmallPinClicking()
	{
		// The map opens with the training event selected; the clan event is then reached through
		// its small navigation pin instead of its main pin.
		settings.Profile.PlayerCars.CurrentCar.MapSelectedEventType = EventType.TRAINING;
		yield return LoadSceneWithScreen<MapMainScreenController>("Garage");
		yield return WaitFor(new ScreenAppeared<MapMainScreenController>());
		yield return ClickMapPin(EventType.TRAINING);
		yield return ClickNavigationMapPin(EventType.CLAN_TOURNAMENT);
		yield return WaitFor(new ObjectAppeared("ContentWidget/ClanTournament/ClanTournament/OpponentInfo_Clan"));
	}

	[UITest]
	public IEnumerable ReturnToCategoriesFromStatsByDoubleBack()
	{
		yield return LoadSceneWithScreen<VMUpgradeCategories>("Garage");
		yield return Press("CategoriesPanel/Pivots/Pivot5/Tuning");
		yield return WaitFor(new ScreenAppeared<TuningScreenController>());
		yield return Press("Buttons/Button-Stats");
		yield return WaitFor(new ScreenAppeared<VMTuningStats>());
		// First back returns from stats to tuning; the second back must land on the categories
		// screen, not on another intermediate screen.
		yield return Press(ViewElementPathCollectionForUITests.TopPanelButtonBack);
		yield return WaitFor(new ScreenAppeared<TuningScreenController>());
		yield return Press(ViewElementPathCollectionForUITests.TopPanelButtonBack);
		yield return WaitFor(new ScreenAppeared<VMUpgradeCategories>());

	}

	[UITest]
	public IEnumerable RatingLadderSelectedDistanceDoesNotChangedAfterRace()
	{
		yield return LoadSceneWithScreen<WelcomeScreen>("Garage");
		yield return Press("Button-StartGame");
		yield return WaitFor(new ScreenAppeared<VMGarageMain>());
		yield return Press("Button-Map");
		// Each helper call is awaited, so the 1/4 race starts only after the 1/8 race has fully
		// returned to the map.
		yield return StartCoroutine(CheckRatingLadderRace(Distance.DISTANCE_1_8));
		yield return StartCoroutine(CheckRatingLadderRace(Distance.DISTANCE_1_4));
	}


	/// <summary>
	/// Starts a rating ladder race at the given distance from the map, wins it, returns to the map
	/// and checks that the same distance radio button is still selected. The radio name defaults to
	/// the 1/8 button, which also covers DISTANCE_1_8 and any value without a case; for example
	/// DISTANCE_1_2 maps to "03-Radio-1-2".
	/// </summary>
	private IEnumerator CheckRatingLadderRace(Distance distance)
	{
		yield return WaitFor(new ScreenAppeared<MapMainScreenController>());
		yield return ClickMapPin(EventType.RATING_LADDER);
		yield return WaitFor(new ScreenAppeared<MapBriefingRatingLadderController>());
		string radioButtonName = "01-Radio-1-8";
		switch (distance)
		{
			case Distance.DISTANCE_1_4: radioButtonName = "02-Radio-1-4"; break;
			case Distance.DISTANCE_1_2: radioButtonName = "03-Radio-1-2"; break;
			case Distance.DISTANCE_1: radioButtonName = "04-Radio-1"; break;
		}
		yield return Press("ContentWidget/RatingLadder/Distance/" + radioButtonName);
		yield return WaitFor(new ScreenAppeared<MapBriefingRatingLadderController>());
		yield return Press("ContentWidget/RatingLadder/Button-Race");
		yield return WaitForRaceWithHud();
		yield return WaitForCutScene();
		// Confirms the chosen distance reached the race: the HUD distance must equal the localized
		// distance passed in.
		yield return AssertLabel("HUD/TimeDistance/Distance/Label", distance.Localize());
		yield return RunRaceOnPerfects();
		// Fixed pause after the race before waiting for the result screen.
		yield return new WaitForSeconds(5f);
		yield return WaitFor(new ScreenAppeared<VMResultScreen>());
		yield return Press("Buttons/NonTutorialButtons/Button-06-Race");
		yield return WaitFor(new ScreenAppeared<VMRaceAwardsScreen>());
		yield return Press("Blueprints/Button-Ok");
		yield return WaitFor(new ScreenAppeared<MapMainScreenController>());
		yield return WaitFor(new ObjectAppeared("ContentWidget/RatingLadder/Distance"));
		// The same radio name chosen above is used to find the button after returning, so the
		// assertion checks the distance selected before the race.
		GameObject radioButton = GameObject.Find("ContentWidget/RatingLadder/Distance/" + radioButtonName);
		EventDistanceSelectorNew radioComponent = radioButton.GetComponent<EventDistanceSelectorNew>();
		Assert.True(radioComponent.IsSelected());

	}

	[UITest]
	public IEnumerable UndergroundChallengeCanBeStarted()
	{
		// 1000 * 1000 gives 1,000,000 funds for this challenge.
		settings.Profile.Funds = 1000 * 1000;
		yield return LoadSceneWithScreen<VMGarageMain>("Garage");
		yield return Press("Button-Map");
		yield return WaitFor(new ScreenAppeared<MapMainScreenController>());
		yield return WaitFor(new ScreenAppeared<VMMapPanel>());
		GameEvent e = settings.Profile.PlayerCars.CurrentCar.FindEventByType(EventType.UNDERGROUND_CHALLENGE);
		// The event is configured before its pin is clicked, so the screens opened from the pin
		// read these values.
		e.WithTrafficLight = true;
		e.RaceCount = 3;
		e.LossCount = 3;
		e.Loss = 1;
		yield return ClickMapPin(EventType.UNDERGROUND_CHALLENGE);
		yield return Press("Button-Enter");
		yield return WaitFor(new ScreenAppeared<VMUndergroundConfirmationPopup>());
		yield return Press("Button-Confirm");
		yield return WaitFor(new ScreenAppeared<VMUndergroundReadyRoom>());
		// The ready room must list exactly 2 stage entries for this event setup.
		Assert.That(GameObject.Find("List-Race/Stages").transform.childCount, Is.EqualTo(2));
		yield return Press("Opponent-01/Car");
		yield return WaitFor(new ScreenAppeared<VMUndergroundBoosters>());
		yield return Press("View-UndergroundBoosters/Background/Content/Button-Race");

		yield return WaitFor(new SceneLoaded("Race"));
		yield return WaitFor(new ObjectAppeared<DragHud>());
		// The cut scene hint controller is disabled before the simulated touches are sent.
		UnityEngine.Object.FindObjectOfType<RaceCutSceneHintController>().enabled = false;
		HudTouchUp("HUD_win");
		HudTouchDown("HUD_accelerator");
		yield return WaitFor(new ScreenAppeared<VMResultScreen>());

		// Changed while the result screen is showing, so the screens that follow after pressing
		// race see a started event with 2 losses and the flow returns to the ready room.
		e.State = EventState.STARTED;
		e.Loss = 2;

		yield return Press("Buttons/NonTutorialButtons/Button-06-Race");
		yield return WaitFor(new ScreenAppeared<VMRaceAwardsScreen>());
		yield return Press("Button-Ok");
		yield return WaitFor(new ScreenAppeared<VMUndergroundReadyRoom>());
	}

	[UITest]
	public IEnumerable CheckLeaderboard()
	{
		yield return LoadSceneWithScreen<VMGarageMain>("Garage");
		yield return Press("Button-Map");
		yield return WaitFor(new ScreenAppeared<MapMainScreenController>());
		yield return WaitFor(new ScreenAppeared<VMMapPanel>());
		yield return Press("01-Button-Rankings");
		yield return WaitFor(new ScreenAppeared<VMLeaderboard>());
		GameObject listGO = GameObject.Find("View-Leaderboard/Leaderboard/Board/BoardPanel");
		// The board must have more than 5 active rows.
		Assert.That(listGO.transform.GetActiveChildCount(), Is.GreaterThan(5));

		yield return PressBack();
		yield return WaitFor(new ScreenDisappeared<VMLeaderboard>());
		yield return WaitFor(new ScreenAppeared<MapMainScreenController>());
		yield return WaitFor(new ScreenAppeared<VMMapPanel>());
	}

		#endregion

	#region Helper methods
	/// <summary>
	/// Throws only when the event is still completed; otherwise it passes the call to the offline
	/// manager, so a prepare goes through only after the event state has changed.
	/// </summary>
	private class StatusUpdatingGameEventManager : OfflineGameEventManager
	{
		public override void PrepareRace(GameEvent gameEvent, Action onSuccess, Action onSyncLost, Action onFailure = null)
		{
			if (gameEvent.State == EventState.COMPLETED)
			{
				// RacePrepareRequest should be sent only after EventRefreshResponse.
				throw new Exception("RacePrepare request should not be sent");
			}
			base.PrepareRace(gameEvent, onSuccess, onSyncLost, onFailure);
		}
	}
	#endregion
}
