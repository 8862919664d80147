/*
 * UI tests for clan tournament screens reached from the lobby. Init resolves settings and the
 * event dispatcher and records CLAN_WAR as the last played event type. Each test prepares event
 * data for the current car before loading the lobby, for example by setting points or final stats.
 * Two tests instead install a GameEventManager subclass that throws if a race prepare is requested
 * for a completed event. The tests then walk the screens by pressing named buttons and checking
 * labels.
 */
using UnityEngine;
using System.Collections;

public class UITestClanTournament : UITest {

    private EVTELIX.Settings settings;
    private ApplicationEventDispatcher applicationEventDispatcher;

    [UISetUp]
    public void Init() {
        settings = DependencyInjector.Resolve<EVTELIX.Settings>();
        settings.Profile.CrossSessionData.LastPlayedEventType = (int)EVTELIX.Network.Thrift.Model.EventType.CLAN_WAR;
        applicationEventDispatcher = DependencyInjector.Resolve<ApplicationEventDispatcher>();
    }

    [UITest]
    public IEnumerable ClanEventStatsAreShownWhenClanStatsButtonIsPressed () {
        GameEventManager gameEventManager = DependencyInjector.Resolve<GameEventManager>();
        // Loads the current car's events before its clan points are set and before the lobby scene
        // loads.
        gameEventManager.LoadEventsForCurrentCar(null);
        settings.Profile.PlayerCars.CurrentCar.EarnedClanPoints = 500;

        yield return LoadScene(SceneName.Lobby);
        yield return WaitScreenAppeared<LobbyScreen>();
        yield return Press("NavigationButtons/Button-3");
        // Tile names are EventTile- followed by the enum value's name.
        yield return Press("EventTile-" + EVTELIX.Network.Thrift.Model.EventType.CLAN_TOURNAMENT);
        yield return WaitScreenAppeared<MapBriefingClanTournamentController>();
        yield return Press("Button-Standings");
        yield return WaitScreenAppeared<VMClanRaceStandings>();
        // Expected to match the 500 EarnedClanPoints set at the start of the test.
        yield return AssertLabel("CurrentStats/Label-ClanPoints", "500");
        yield return AssertLabel("CurrentStats/Label-TimeLeft", Localization.Get("clanEventTileLeft") + " 3d:11:20");
        yield return Press("Button-OK");
        yield return WaitScreenDisappeared<VMClanRaceStandings>();
        yield return WaitScreenAppeared<MapBriefingClanTournamentController>();
        yield return PressBack();
        yield return WaitScreenAppeared<LobbyScreen>();
    }

    [UITest]
    public IEnumerable ClanEventFinalStatsAreShownIfReceivedFromServer () {
        GameEventManager gameEventManager = DependencyInjector.Resolve<GameEventManager>();
        gameEventManager.LoadEventsForCurrentCar(null);
        // Both final-stats objects come from OfflineModeManager, and the award and contribution
        // values checked below are expected to match them.
        settings.Profile.PlayerCars.CurrentCar.FinalClanRaceStats = DependencyInjector.Resolve<OfflineModeManager>().CreateClanRaceStats();
        settings.Profile.PlayerCars.CurrentCar.FinalClanMemberStats = DependencyInjector.Resolve<OfflineModeManager>().CreateClanMemberStats();

        yield return LoadScene(SceneName.Lobby);
        // With final stats present, the standings screen is expected to open on its own after the
        // lobby loads, with no button press.
        yield return WaitScreenAppeared<VMClanRaceStandings>();
        yield return AssertLabel("FinalStats/Container/Label-Contribution", "500");
        yield return AssertLabel("FinalStats/Sprite/Container/02-Label-Award", "19999");
        yield return Press("Button-OK");
        yield return WaitScreenDisappeared<VMClanRaceStandings>();
        yield return WaitScreenAppeared<LobbyScreen>();
    }

    [UITest]
    public IEnumerable CompletedClanRaceDetailsClosedWhenEventIsAutorefreshed() {
        StatusUpdatingGameEventManager gameEventManager = new StatusUpdatingGameEventManager();
        // The replacement manager is registered before events are loaded, so any race prepare for
        // the completed event would throw instead of being sent.
        DependencyInjector.ReplaceComponent<GameEventManager>(gameEventManager);
        gameEventManager.LoadEventsForCurrentCar(null);
        GameEvent gameEvent = settings.Profile.PlayerCars.CurrentCar.FindEventByType(EVTELIX.Network.Thrift.Model.EventType.CLAN_TOURNAMENT);
        // The event is completed, with its next activation five seconds away. The briefing screen
        // is expected to close on its own once the event refreshes.
        gameEvent.NextActivationTime = System.DateTime.Now.AddSeconds(5);
        gameEvent.State = EVTELIX.Network.Thrift.Model.EventState.COMPLETED;
        applicationEventDispatcher.FireOnGameEventsSync(settings.Profile.PlayerCars.CurrentCar, null);
        // Event sync and the prepare check both run before the lobby loads, so the screens start
        // from the completed state.
        gameEventManager.CheckAndResetPrepares();

        yield return LoadScene(SceneName.Lobby);
        yield return WaitScreenAppeared<LobbyScreen>();
        yield return Press("NavigationButtons/Button-3");
        yield return Press("EventTile-" + EVTELIX.Network.Thrift.Model.EventType.CLAN_TOURNAMENT);
        yield return WaitScreenAppeared<MapBriefingClanTournamentController>();
        yield return WaitScreenDisappeared<MapBriefingClanTournamentController>();
        yield return WaitScreenAppeared<LobbyScreen>();
        // Removes the events this test changed from the current car.
        settings.Profile.PlayerCars.CurrentCar.ClearEvents();
    }

    [UITest]
    public IEnumerable ByClickingClanRaceRefreshPromoterIsOpened() {
        StatusUpdatingGameEventManager gameEventManager = new StatusUpdatingGameEventManager();
        DependencyInjector.ReplaceComponent<GameEventManager>(gameEventManager);
        gameEventManager.LoadEventsForCurrentCar(null);
        GameEvent gameEvent = settings.Profile.PlayerCars.CurrentCar.FindEventByType(EVTELIX.Network.Thrift.Model.EventType.CLAN_TOURNAMENT);
        // With activation 999 seconds away, the event stays completed and the briefing stays open.
        // Refresh then leads through PromoterController to VMCrewCooldown.
        gameEvent.NextActivationTime = System.DateTime.Now.AddSeconds(999);
        gameEvent.State = EVTELIX.Network.Thrift.Model.EventState.COMPLETED;
        applicationEventDispatcher.FireOnGameEventsSync(settings.Profile.PlayerCars.CurrentCar, null);
        gameEventManager.CheckAndResetPrepares();

        yield return LoadScene(SceneName.Lobby);
        yield return WaitScreenAppeared<LobbyScreen>();
        yield return Press("NavigationButtons/Button-3");
        yield return Press("EventTile-" + EVTELIX.Network.Thrift.Model.EventType.CLAN_TOURNAMENT);
        yield return WaitScreenAppeared<MapBriefingClanTournamentController>();
        yield return Press("Button-Refresh");
        yield return WaitScreenAppeared<PromoterController>();
        yield return Press("Button-Accept");
        yield return WaitScreenAppeared<VMCrewCooldown>();
        yield return Press("Button-Activation");
    }

    /// <summary>
    /// Offline event manager that fails when a race prepare request is made for a completed event.
    /// </summary>
    private class StatusUpdatingGameEventManager : OfflineGameEventManager
    {
        public override void PrepareRace(GameEvent gameEvent, System.Action onSuccess, System.Action onSyncLost, System.Action onFailure = null)
        {
            // Any other state passes to the base offline behaviour with the same callbacks.
            if (gameEvent.State == EVTELIX.Network.Thrift.Model.EventState.COMPLETED) {
                throw new System.Exception("RacePrepare request should not be sent");
            }
            base.PrepareRace(gameEvent, onSuccess, onSyncLost, onFailure);
        }
    }
}
