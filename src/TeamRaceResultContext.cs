/*
 * Builds the bindable state of a team event race result screen from settings, the event, the
 * player's statistics and the race results. Init sets team points, the event name, the win flag
 * and the car requirements. It then sets the labels of the current and next stage and whether the
 * next one is locked. Last, it rebuilds one race context per opponent. Each value is exposed both
 * as an EZData property object and as a plain value that reads and writes it.
 */
using EZData;
using EVTELIX.Network.Thrift.Model;
using System.Collections.Generic;
using UnityEngine;

class TeamRaceResultContext : EZData.Context
{
    private readonly EZData.Property<string> _privateTeamPointsProperty = new EZData.Property<string>();
    private readonly EZData.Property<string> _privateTeamEventNameProperty = new EZData.Property<string>();
    private readonly EZData.Property<bool> _privateIsWinProperty = new EZData.Property<bool>();
    private readonly EZData.Property<string> _privateTeamEventStatusProperty = new EZData.Property<string>();
    private readonly EZData.Property<string> _privateStageAProperty = new EZData.Property<string>();
    private readonly EZData.Property<string> _privateStageBProperty = new EZData.Property<string>();
    private readonly EZData.Property<bool> _privateIsStageBLockedProperty = new EZData.Property<bool>();
    private readonly EZData.Collection<TeamEventRaceContext> _privateRaces = new EZData.Collection<TeamEventRaceContext>(false);
    private readonly EZData.Property<List<CarClassTier>> privateRequireClassesProperty = new EZData.Property<List<CarClassTier>>(default(List<CarClassTier>));
    private readonly EZData.Property<int> privateRequireCarIdProperty = new EZData.Property<int>(0);

    public TeamRaceResultContext()
    {
    }

    public void Init(EVTELIX.Settings settings, GameEvent gameEvent, FullPlayerStatistics stats, NDataResults contextResults)
    {
        var awards = stats.Awards;
        if (awards != null)
        {
            var TeamPointsValue = awards.TeamPoints;
            // Left unchanged when the stats carry no awards; the "0" format writes the value with
            // no decimals.
            TeamPoints = TeamPointsValue.ToString("0"); 
        }

        TeamEventName = GameEventManager.GetTeamEventName(gameEvent.TeamEventRestrictions, settings);
        // A race counts as won only if the stats mark a winner and the engine neither blew nor
        // stalled.
        IsWin = stats.Winner && !contextResults.EngineBlown && !contextResults.EngineStalled;
        var RequireCarIdValue = gameEvent.TeamEventRequireCarId;
        RequireCarId = RequireCarIdValue;
        var RequireClassesValue = gameEvent.TeamEventRequireClasses;
        RequireClasses = RequireClassesValue;

        // Marks the win state on the opponent race at index CompleteRacesCount - 1, when one is
        // returned.
        var race = gameEvent.GetShortOpponentGame(gameEvent.CompleteRacesCount - 1);

        if (race != null)
        {
            race.SetWin(IsWin);
        }

        var restWins = gameEvent.GetRestWinsCount(settings);

        // Stage A's label key uses the numeric value of the current day.
        StageA = string.Format("labelStage{0}", (int)gameEvent.TeamEventCurrentDay).Localize();

        // The third day has no next stage, so stage B becomes a finish label chosen by whether the
        // event has any losses, and it is never locked.
        if (gameEvent.TeamEventCurrentDay == TeamEventStage.DAY_3)
        {
            IsStageBLocked = false;
            StageB = gameEvent.Loss > 0 ? "lblFinishh".Localize() : "labelTeamEventFinish".Localize();
        }
        else
        {
            // The next stage stays locked while GetRestWinsCount is above zero.
            IsStageBLocked = restWins > 0;
            // The key comes from the next day's number, so a current day value of 1 gives
            // labelStage2.
            StageB = string.Format("labelStage{0}", (int)gameEvent.TeamEventCurrentDay + 1).Localize();
        }

        TeamEventStatus = TeamsManager.GetTeamEventStateMessage(settings, gameEvent);

        // Collects each opponent and the final collection count into one string, written once to
        // the Unity console.
        var log = "\nTeamRaceResultContext.Init\n\tOpponentsCount: " + gameEvent.OpponentsCount + "\n";
        
        // Cleared first so a repeated Init does not append a second set of races.
        Races.Clear();
        for (var i = 0; i < gameEvent.OpponentsCount; i++)
        {
            var opponent = gameEvent.GetShortOpponentGame(i);
            log += "\t\tOpponent [" + i + "]: " + opponent + "\n";
            var race_context = new TeamEventRaceContext();
            // Only the opponent at CompleteRacesCount - 1 is selected; with no completed races the
            // index is -1 and none is selected.
            race_context.Init(i, opponent, i == gameEvent.CompleteRacesCount - 1);
            Races.Add(race_context);
        }
        log += "\tCollection Count: " + Races.ItemsCount + "\n\n";
        UnityEngine.Debug.Log(log);
    }

    /// <summary>
    /// Each value below pairs a property object for binding with a wrapper that gets and sets it.
    /// </summary>
    public EZData.Property<string> TeamPointsProperty
    {
        get { return _privateTeamPointsProperty; }
    }

    public string TeamPoints
    {
        get { return TeamPointsProperty.GetValue(); }
        set { TeamPointsProperty.SetValue(value); }
    }

    public EZData.Property<string> TeamEventNameProperty
    {
        get { return _privateTeamEventNameProperty; }
    }

    public string TeamEventName
    {
        get { return TeamEventNameProperty.GetValue(); }
        set { TeamEventNameProperty.SetValue(value); }
    }

    public EZData.Property<bool> IsWinProperty
    {
        get { return _privateIsWinProperty; }
    }

    public bool IsWin
    {
        get { return IsWinProperty.GetValue(); }
        set { IsWinProperty.SetValue(value); }
    }

    public EZData.Property<string> TeamEventStatusProperty
    {
        get { return _privateTeamEventStatusProperty; }
    }

    public string TeamEventStatus
    {
        get { return TeamEventStatusProperty.GetValue(); }
        set { TeamEventStatusProperty.SetValue(value); }
    }

    public EZData.Property<string> StageAProperty
    {
        get { return _privateStageAProperty; }
    }

    public string StageA
    {
        get { return StageAProperty.GetValue(); }
        set { StageAProperty.SetValue(value); }
    }

    public EZData.Property<string> StageBProperty
    {
        get { return _privateStageBProperty; }
    }

    public string StageB
    {
        get { return StageBProperty.GetValue(); }
        set { StageBProperty.SetValue(value); }
    }

    public EZData.Property<bool> IsStageBLockedProperty
    {
        get { return _privateIsStageBLockedProperty; }
    }

    public bool IsStageBLocked
    {
        get { return IsStageBLockedProperty.GetValue(); }
        set { IsStageBLockedProperty.SetValue(value); }
    }

    public EZData.Collection<TeamEventRaceContext> Races
    {
        get { return _privateRaces; }
    }

    public EZData.Property<List<CarClassTier>> RequireClassesProperty
    {
        get { return privateRequireClassesProperty; }
    }

    public List<CarClassTier> RequireClasses
    {
        get { return RequireClassesProperty.GetValue(); }
        set { RequireClassesProperty.SetValue(value); }
    }

    public EZData.Property<int> RequireCarIdProperty
    {
        get { return privateRequireCarIdProperty; }
    }

    public int RequireCarId
    {
        get { return RequireCarIdProperty.GetValue(); }
        set { RequireCarIdProperty.SetValue(value); }
    }
}
