/*
 * Shows the info panel for the event selected in a bound collection by choosing which child
 * prefabs are active, building a layout for that event's type and state. Binding changes only
 * raise needRefresh. Update then shows the loading layout and, on the eleventh frame with the flag
 * set, calls Refresh. Refresh keeps the loading layout while either loading flag is true or the
 * car's event still waits for a valid race-prepare response. Otherwise it clears the children,
 * enables prefabs in display order and asks LateUpdate to recompute the environment, and
 * underground challenges are laid out one LateUpdate later from a stored item.
 */
using System;
using UnityEngine;

public class GameEventInfoBinding :
    NguiBindingWithCenterers
{
    [Inject]
    EVTELIX.Settings settings;
    [Inject]
    GameEventManager gameEventManager;
    [Inject]
    TeamLogoLibrary teamLogoLibrary;

    /// <summary>
    /// The selected item drives the layout, and its refresh, clear and selection events all just
    /// mark the panel dirty.
    /// </summary>
    EZData.Collection<NDataGameEvent> collection;
    /// <summary>
    /// While this flag or propertyLoadingEvent reads true, Refresh keeps the loading layout and
    /// leaves needRefresh set so it is retried.
    /// </summary>
    EZData.Property<bool> propertyLoadingList;
    EZData.Property<bool> propertyLoadingEvent;

    [SerializeField]
    string pathLoadingList = string.Empty;

    [SerializeField]
    string pathLoadingEvent = string.Empty;

    /// <summary>
    /// Not enabled through EnablePrefab: Clear turns it on, and each layout without a race action
    /// turns it off again.
    /// </summary>
    [SerializeField] GameObject buttonRace;
    [SerializeField] GameObject prefabLoading;
    [SerializeField] GameObject prefabEmpty;
    [SerializeField] GameObject prefabEmptySecond;
    [SerializeField] GameObject prefabDistance;
    [SerializeField] GameObject prefabDistanceStage;
    [SerializeField] GameObject prefabDistanceStageBet;
    [SerializeField] GameObject prefabDistanceBet;
    [SerializeField] GameObject prefabDistanceRatingLadder;
    [SerializeField] GameObject prefabOppNameOppCarDescription;
    [SerializeField] GameObject prefabOpponentInfo;
    [SerializeField] GameObject prefabOpponentInfoRatingLadder;
    [SerializeField] GameObject prefabOpponentInfoClan;
    [SerializeField] GameObject prefabRewards;
    [SerializeField] GameObject prefabRewardsUnavailable;

    [SerializeField]
    GameObject prefabRewardsStandings;

    [SerializeField]
    GameObject prefabRewardsStandingsUnavailable;

    [SerializeField]
    GameObject prefabClanTournamentCompleted;

    [SerializeField]
    GameObject prefabTeamEventNotAssignedWait;

    [SerializeField]
    GameObject prefabTeamEventAssignedWait;

    [SerializeField]
    GameObject prefabTeamEventNotAssignedStarted;

    [SerializeField]
    GameObject prefabTeamEventAssignedStarted;

    [SerializeField]
    GameObject prefabTeamEventServerInProgress;

    [SerializeField]
    GameObject prefabTeamEventsButton;

    /// <summary>
    /// UIButtonN2O taken from prefabTeamEventsButton the first time a team tournament is laid out,
    /// then reused.
    /// </summary>
    UIButtonN2O buttonEvents;

    public override void Awake()
    {
        DependencyInjector.Inject(this);
        // Shows the loading layout from the start, before any binding exists.
        SetToLoading();
    }

    protected override void Bind()
    {
        propertyLoadingList = FindProperty<bool>(pathLoadingList, OnChange);
        propertyLoadingEvent = FindProperty<bool>(pathLoadingEvent, OnChange);

        // get collection binding
        collection = FindCollection(GetPath()) as EZData.Collection<NDataGameEvent>;
        if (collection != null)
        {
            collection.OnCollectionRefresh += OnSelectionChange;
            collection.OnItemsClear += OnSelectionChange;
            collection.OnSelectionChange += OnSelectionChange;
        }
        // Forces a first Refresh once Update sees both flags, the collection and a selected item.
        needRefresh = true;
    }

    protected override void Unbind()
    {
        if (propertyLoadingList != null)
            propertyLoadingList.OnChange -= OnChange;
        propertyLoadingList = null;

        if (propertyLoadingEvent != null)
            propertyLoadingEvent.OnChange -= OnChange;
        propertyLoadingEvent = null;

        if (collection != null)
        {
            collection.OnCollectionRefresh -= OnSelectionChange;
            collection.OnItemsClear -= OnSelectionChange;
            collection.OnSelectionChange -= OnSelectionChange;
        }
        collection = null;
    }

    /// <summary>
    /// A change in either loading flag only marks the panel dirty, and the layout is rebuilt later
    /// by Update.
    /// </summary>
    protected override void OnChange()
    {
        needRefresh = true;
    }

    void OnSelectionChange()
    {
        needRefresh = true;
    }

    /// <summary>
    /// Set by every binding change and by Refresh when data is not ready; cleared only at the end
    /// of a completed Refresh.
    /// </summary>
    bool needRefresh;
    /// <summary>
    /// Frames counted while a refresh is pending; reset to 0 just before each Refresh call.
    /// </summary>
    int updatesPassed;

    void Update()
    {
        // Nothing happens until both flags and the collection are bound and an item is selected,
        // and a pending refresh waits meanwhile.
        if (propertyLoadingList != null && propertyLoadingEvent != null &&
            collection != null && collection.SelectedItem != null)
        {
            if (needRefresh)
            {
                // Called on every pending frame, but it returns early once the loading layout is
                // already up.
                SetToLoading();
                ++updatesPassed;
                // Refresh runs on the 11th pending frame (updatesPassed 1 through 11, and 11 >
                // 10), so a burst of change events within those frames gives one rebuild.
                if (updatesPassed > 10)
                {
                    updatesPassed = 0;
                    Refresh();
                }
            }
        }
    }

    /// <summary>
    /// Returns early with needRefresh still set when data is not ready, so Update tries again after
    /// another 11 frames.
    /// </summary>
    void Refresh()
    {
        var isLoading = (propertyLoadingList.GetValue()
          || propertyLoadingEvent.GetValue());

        if (isLoading)
        {
            SetToLoading();
            needRefresh = true;
            return;
        }

        var data = collection.SelectedItem;
        var car = settings.Profile.PlayerCars.CurrentCar;
        // gameEvent may be null; then data is not updated and the layout below is still built from
        // data.EventType.
        var gameEvent = car.FindEventByType(data.EventType);

        if (gameEvent != null)
        {
            // A raceable event without a valid race-prepare response counts as still loading,
            // unless its team tournament is in an intermediate state or it is an underground
            // challenge.
            if (!gameEvent.IsRacePrepareResponseValid() &&
                gameEvent.IsRaceable &&
                !gameEvent.TeamTournamentInIntermediateState &&
                gameEvent.Type != EVTELIX.Network.Thrift.Model.EventType.UNDERGROUND_CHALLENGE
                )
            {
                SetToLoading();
                needRefresh = true;
                return;
            }

            // Copies event state into the selected item before the switch reads ErrorMessage,
            // TeamEventInfo and the completion flags.
            data.UpdateByGameEvent(gameEvent, settings, teamLogoLibrary);
        }

        // enable prefabs
        Clear();


        // Prefabs are enabled in display order, and a non-empty data.ErrorMessage swaps in the
        // unavailable rewards variant. Event types not listed enable nothing, leaving an empty
        // panel with buttonRace active.
        switch (data.EventType)
        {
            case EVTELIX.Network.Thrift.Model.EventType.CAREER:
                EnablePrefab(prefabNewCareer);
                break;
            case EVTELIX.Network.Thrift.Model.EventType.TRAINING:
                EnablePrefab(prefabDistance);
                EnablePrefab(prefabOppNameOppCarDescription);
                EnablePrefab(string.IsNullOrEmpty(data.ErrorMessage) ? prefabRewards : prefabRewardsUnavailable);
                break;
            case EVTELIX.Network.Thrift.Model.EventType.F2F:
                EnablePrefab(prefabDistance);
                EnablePrefab(prefabOpponentInfo);
                EnablePrefab(string.IsNullOrEmpty(data.ErrorMessage) ? prefabRewards : prefabRewardsUnavailable);
                break;
            case EVTELIX.Network.Thrift.Model.EventType.RATING_LADDER:
                EnablePrefab(prefabDistanceRatingLadder);
                EnablePrefab(prefabOpponentInfoRatingLadder);
                EnablePrefab(string.IsNullOrEmpty(data.ErrorMessage) ? prefabRewards : prefabRewardsUnavailable);
                break;
            case EVTELIX.Network.Thrift.Model.EventType.TOURNAMENT:
            case EVTELIX.Network.Thrift.Model.EventType.RACE_SET:
            case EVTELIX.Network.Thrift.Model.EventType.CONSUMABLE_ENGINE_UPG_KIT:
            case EVTELIX.Network.Thrift.Model.EventType.CONSUMABLE_CHIP_TUNING:
            case EVTELIX.Network.Thrift.Model.EventType.CONSUMABLE_TIRE_PREP:
            case EVTELIX.Network.Thrift.Model.EventType.CONSUMABLE_CHASSIS_UPG_KIT:
            case EVTELIX.Network.Thrift.Model.EventType.CONSUMABLE_WEIGHT_REDUCTION_KIT:
            case EVTELIX.Network.Thrift.Model.EventType.CONSUMABLE_NITROUS_KIT:
                EnablePrefab(prefabDistanceStage);
                EnablePrefab(prefabOpponentInfo);
                EnablePrefab(string.IsNullOrEmpty(data.ErrorMessage) ? prefabRewards : prefabRewardsUnavailable);
                break;
            case EVTELIX.Network.Thrift.Model.EventType.BET_RACE_REACTION:
                EnablePrefab(prefabDistanceBet);
                EnablePrefab(prefabOpponentInfo);
                EnablePrefab(string.IsNullOrEmpty(data.ErrorMessage) ? prefabRewards : prefabRewardsUnavailable);
                break;
            case EVTELIX.Network.Thrift.Model.EventType.CLAN_F2F:
                EnablePrefab(prefabDistance);
                EnablePrefab(prefabOpponentInfo);
                EnablePrefab(string.IsNullOrEmpty(data.ErrorMessage) ? prefabRewards : prefabRewardsUnavailable);
                break;
            case EVTELIX.Network.Thrift.Model.EventType.CONSUMABLE_FORCED_INDUCTION_KIT:
            case EVTELIX.Network.Thrift.Model.EventType.CONSUMABLE_TRANSMISSION_UPG_KIT:
            case EVTELIX.Network.Thrift.Model.EventType.TOURNAMENT_UNDERGROUND:
            case EVTELIX.Network.Thrift.Model.EventType.RACE_SET_UNDERGROUND:
                EnablePrefab(prefabDistanceStageBet);
                EnablePrefab(prefabOpponentInfo);
                EnablePrefab(string.IsNullOrEmpty(data.ErrorMessage) ? prefabRewards : prefabRewardsUnavailable);
                break;
            case EVTELIX.Network.Thrift.Model.EventType.CLAN_TOURNAMENT:
                // A completed clan race shows only the completed message between the two empty
                // spacers.
                if (data.IsClanRaceCompleted)
                {
                    EnablePrefab(prefabEmpty);
                    EnablePrefab(prefabClanTournamentCompleted);
                    EnablePrefab(prefabEmptySecond);
                }
                else
                {
                    EnablePrefab(prefabDistanceStage);
                    EnablePrefab(prefabOpponentInfoClan);
                    EnablePrefab(string.IsNullOrEmpty(data.ErrorMessage) ? prefabRewardsStandings : prefabRewardsStandingsUnavailable);
                }
                break;
            case EVTELIX.Network.Thrift.Model.EventType.TEST_DRIVE_COMPETITION:
                EnablePrefab(prefabDistanceStage);
                EnablePrefab(prefabOpponentInfo);
                EnablePrefab(string.IsNullOrEmpty(data.ErrorMessage) ? prefabRewards : prefabRewardsUnavailable);
                break;
            case EVTELIX.Network.Thrift.Model.EventType.TEAM_TOURNAMENT:
                EnablePrefab(prefabEmpty);
                // prefabTeamEventsButton must carry a UIButtonN2O for the locked and SetEnabled
                // calls below.
                if (buttonEvents == null)
                {
                    buttonEvents = prefabTeamEventsButton.GetComponent<UIButtonN2O>();
                }
                // States are checked in order: server in progress, assigned (started or waiting),
                // started but not assigned, then neither. Every state except assigned-and-started
                // hides buttonRace and shows the events button instead.
                if (data.TeamEventInfo.IsTeamEventServerInProgress)
                {
                    EnablePrefab(prefabTeamEventServerInProgress);
                    buttonRace.SetActive(false);
                    EnablePrefab(prefabTeamEventsButton);
                    buttonEvents.locked = true;
                    buttonEvents.SetEnabled(false, String.Empty);
                }
                else if (data.TeamEventInfo.IsTeamEventAssigned)
                {
                    if (data.TeamEventInfo.IsTeamEventStarted)
                    {
                        EnablePrefab(prefabTeamEventAssignedStarted);
                        EnablePrefab(prefabEmptySecond);
                    }
                    else
                    {
                        EnablePrefab(prefabTeamEventAssignedWait);
                        EnablePrefab(prefabTeamEventsButton);
                        buttonRace.SetActive(false);
                        buttonEvents.locked = false;
                        buttonEvents.SetEnabled(true, String.Empty);
                    }
                }
                else if (data.TeamEventInfo.IsTeamEventStarted)
                {
                    // Written back to the item: reset to false and set true only when the event is
                    // assignable, so a true value from an earlier refresh does not carry over.
                    data.TeamEventInfo.IsTeamEventStartedAssignable = false;

                    EnablePrefab(prefabTeamEventNotAssignedStarted);
                    EnablePrefab(prefabTeamEventsButton);
                    buttonRace.SetActive(false);
                    if (!data.TeamEventInfo.Assignable)
                    {
                        buttonEvents.locked = true;
                        buttonEvents.SetEnabled(false, String.Empty);
                    }
                    else
                    {
                        buttonEvents.locked = false;
                        buttonEvents.SetEnabled(true, null);
                        data.TeamEventInfo.IsTeamEventStartedAssignable = true;
                    }
                }
                else
                {
                    EnablePrefab(prefabTeamEventNotAssignedWait);
                    EnablePrefab(prefabTeamEventsButton);
                    buttonRace.SetActive(false);
                    // Locked unless EVENT_GROUP_TEAM is unlocked in the profile; a locked button
                    // is disabled with errorTeamEventsLocked as its second argument.
                    buttonEvents.locked = !settings.Profile.Locks.IsUnlocked(EVTELIX.Network.Thrift.Model.UnlockableContent.EVENT_GROUP_TEAM);
                    if (buttonEvents.locked)
                    {
                        buttonEvents.SetEnabled(false, "errorTeamEventsLocked");
                    }
                    else
                    {
                        buttonEvents.SetEnabled(true, String.Empty);
                    }
                }
                break;
            case EVTELIX.Network.Thrift.Model.EventType.UNDERGROUND_CHALLENGE:
                // No prefabs are enabled here. The item is stored, and LateUpdate enables the
                // underground prefabs, whose names start again from 0 because Clear just reset
                // index.
                undegroundChallengeUpdate = true;
                gameEventData = data;
                buttonRace.SetActive(false);
                break;
        }

        // The layout is done, and UpdateEnvironment runs in this frame's LateUpdate after all
        // prefabs are active.
        needRefresh = false;
        needUpdateEnvironment = true;
    }

    bool needUpdateEnvironment;

    void LateUpdate()
    {
        if (needUpdateEnvironment)
        {
            needUpdateEnvironment = false;
            UpdateEnvironment();
        }

        // Runs after the environment update above, so the prefabs enabled here are only taken into
        // account by the extra UpdateEnvironment scheduled for the next LateUpdate.
        if (undegroundChallengeUpdate)
        {
            undegroundChallengeUpdate = false;
            UpdateUnderground();
            gameEventData = null;
            needUpdateEnvironment = true;
        }
    }

    void SetToLoading()
    {
        // When the loading layout is already shown, this returns so that the per-frame call from
        // Update does not clear, rename and update the environment again.
        if (prefabEmpty.activeSelf && prefabLoading.activeSelf && prefabEmptySecond.activeSelf && !buttonRace.activeSelf)
            return;

        Clear();

        EnablePrefab(prefabEmpty);
        EnablePrefab(prefabLoading);
        EnablePrefab(prefabEmptySecond);
        buttonRace.SetActive(false);

        // Updates the environment at once instead of deferring it to LateUpdate.
        UpdateEnvironment();
    }

    void Clear()
    {
        // Hides every direct child, including prefabs from the previous layout, before buttonRace
        // is turned back on.
        foreach (Transform t in CachedTransform)
        {
            var go = t.gameObject;
            if (go.activeSelf)
                go.SetActive(false);
        }
        buttonRace.SetActive(true);
        // Restarts the naming sequence used by EnablePrefab.
        index = 0;
    }

    int index = 0;
    /// <summary>
    /// Activates prefab and renames it to its position in the current layout. After Clear, the
    /// loading layout names prefabEmpty 0, prefabLoading 1 and prefabEmptySecond 2.
    /// </summary>
    void EnablePrefab(GameObject prefab)
    {
        prefab.SetActive(true);
        prefab.name = index.ToString("0");
        ++index;
    }

    /// <summary>
    /// Reads gameEventData stored by Refresh. The header always comes first, then car and completed
    /// panel if completed, car and stats if started, and otherwise the enter prefab.
    /// </summary>
    void UpdateUnderground()
    {
        EnablePrefab(prefabUndegroundChallengeHeader);
        if (gameEventData.IsCompleted)
        {
            EnablePrefab(prefabUndegroundChallengeCar);
            EnablePrefab(prefabUndegroundChallengeCompleted);
        }
        else if (gameEventData.IsStarted)
        {
            EnablePrefab(prefabUndegroundChallengeCar);
            EnablePrefab(prefabUndegroundChallengeStats);
        }
        else
        {
            EnablePrefab(prefabUndegroundChallengeEnter);
        }
    }

    [SerializeField]
    GameObject prefabUndegroundChallengeHeader;

    [SerializeField]
    GameObject prefabUndegroundChallengeEnter;

    [SerializeField]
    GameObject prefabUndegroundChallengeCar;

    [SerializeField]
    GameObject prefabUndegroundChallengeStats;

    [SerializeField]
    GameObject prefabUndegroundChallengeCompleted;

    [SerializeField]
    GameObject prefabNewCareer;
    /// <summary>
    /// Set by Refresh for an underground challenge; consumed by the next LateUpdate, which also
    /// clears gameEventData.
    /// </summary>
    bool undegroundChallengeUpdate;
    NDataGameEvent gameEventData;
}
