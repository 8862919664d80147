/*
 * Builds the result screen for a finished team event stage. OnStart replaces Context with a new
 * result context and fills it from the current game event: a stage header, car and class
 * requirements, event name, win and loss counts and team points. It then picks a main-text key by
 * whether the stage counts as passed.
 */
using EVTELIX.Network.Thrift.Model;
using N2O.Util;

public class VMTeamDayRaceResult : VMAbstractTeamResultScreen {
    [Inject]
    GameEventManager gameEventManager;

    public VMTeamDayRaceResult() {
    }

    /// <summary>
    /// The cast gives null unless Context holds a VMTeamDayRaceResultContext, so reads through it
    /// depend on OnStart having set Context first.
    /// </summary>
    VMTeamDayRaceResultContext ContextTeamDayResults {
        get {
            return Context as VMTeamDayRaceResultContext;
        }
    }

    protected override void OnStart() {
        // Must come before the assignments below, which all go through ContextTeamDayResults.
        Context = new VMTeamDayRaceResultContext();
        // Any stage other than DAY_1 and DAY_2 gets the stage 3 header.
        if (gameEvent.TeamEventCurrentDay == TeamEventStage.DAY_1) {
            ContextTeamDayResults.HeaderText = "labelTeamEventFinishedHeader".Localize("labelStage1".Localize());
        } else if (gameEvent.TeamEventCurrentDay == TeamEventStage.DAY_2) {
            ContextTeamDayResults.HeaderText = "labelTeamEventFinishedHeader".Localize("labelStage2".Localize());
        } else {
            ContextTeamDayResults.HeaderText = "labelTeamEventFinishedHeader".Localize("labelStage3".Localize());
        }
        ContextTeamDayResults.RequireCarId = gameEvent.TeamEventRequireCarId;
        ContextTeamDayResults.RequireClasses = gameEvent.TeamEventRequireClasses;
        ContextTeamDayResults.TeamEventName = gameEventManager.GetTeamEventName(gameEvent.TeamEventRestrictions);
        ContextTeamDayResults.WinsCount = gameEvent.WinsCount;
        ContextTeamDayResults.LosesCount = gameEvent.Loss;
        ContextTeamDayResults.TotalTeamPoints = gameEvent.CollectedTeamPoints;
        // Key uses the stage's enum name and the outcome, e.g. "labelTeamEvent_DAY_1_Win".
        ContextTeamDayResults.MainText = "labelTeamEvent_" +
        gameEvent.TeamEventCurrentDay + "_" +
        (IsTeamEventPassedToNextStage() ? "Win" : "Lose");
    }

    /// <summary>
    /// Example: with no wins left and one loss, DAY_3 gives false ("Lose"), while DAY_2 gives true
    /// ("Win").
    /// </summary>
    bool IsTeamEventPassedToNextStage() {
        // The last stage needs zero remaining wins and no losses; earlier stages need only zero
        // remaining wins.
        if (gameEvent.TeamEventCurrentDay == TeamEventStage.DAY_3) {
            return gameEvent.GetRestWinsCount(settings) == 0 && gameEvent.Loss == 0;
        }
        return gameEvent.GetRestWinsCount(settings) == 0;
    }
}
