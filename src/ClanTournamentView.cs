/*
 * Clan tournament event view that switches between a completed and an uncompleted layout depending
 * on IsRaceable. It fills rewards (unless the base view reports an error), the opponent, the
 * distance and stage progress. While the event is not raceable, it refreshes a countdown to the
 * next activation every frame.
 */
using System;
using EVTELIX;
using UnityEngine;

public class ClanTournamentView : GameEventViewExtended
{
    [SerializeField]
    private GameObject onClanTournamentCompleted;
    [SerializeField]
    private GameObject onClanTournamentUncompleted;
    [SerializeField]
    private UILabel nextRaceTimeLabel;
    [SerializeField]
    private UILabel distanceLabel;
    [SerializeField]
    private RewardsView rewardsView;
    [SerializeField]
    private OpponentView opponentView;
    [SerializeField]
    private StageProgressView stageProgressView;

    [Inject] private Settings settings;

    /// <summary>
    /// Kept from InitLogic so the per-frame Update can read IsRaceable and NextActivationTime.
    /// </summary>
    private GameEventModel gameEventModel;

    protected override void InitLogic(GameEventModel gameEvent)
    {
        gameEventModel = gameEvent;

        var isCompleted = !gameEvent.IsRaceable;
        onClanTournamentCompleted.SetActive(isCompleted);
        onClanTournamentUncompleted.SetActive(!isCompleted);

        if (!isCompleted)
        {
            if (!HasError)
            {
                rewardsView.Apply(gameEvent);
            }
            opponentView.Init(gameEvent.SelectedOpponent, false);
        }

        distanceLabel.text = gameEvent.DistanceString;
        stageProgressView.Init(gameEvent.StageTempString, gameEvent.TotalStages, gameEvent.CurrentRace);

        // Called once directly so the countdown label is filled on the same frame the view is set
        // up.
        Update();
    }

    /// <summary>
    /// Runs every frame as a Unity message. The countdown is only updated while the event cannot be
    /// raced.
    /// </summary>
    private void Update()
    {
        if (gameEventModel.IsRaceable)
        {
            return;
        }

        // If no activation time is set, local DateTime.Now is used, so the label shows the gap
        // between local time and server time.
        var nextActivationTime = DateTime.Now;
        if (gameEventModel.NextActivationTime.HasValue)
        {
            nextActivationTime = gameEventModel.NextActivationTime.Value;
        }

        var timeLeft = nextActivationTime - settings.CurrentServerTime;
        nextRaceTimeLabel.text = DateUtils.FormatHMS(timeLeft, true, true, true);
    }
}
