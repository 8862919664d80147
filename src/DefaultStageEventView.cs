/*
 * Staged event view that shows rewards (skipped when HasError is set), the distance, the selected
 * opponent and stage progress for the current race.
 */
using UnityEngine;

public class DefaultStageEventView : GameEventViewExtended
{
    [SerializeField]
    private UILabel distanceLabel;
    [SerializeField]
    private RewardsView rewardsView;
    [SerializeField]
    private OpponentView opponentView;
    [SerializeField]
    private StageProgressView stageProgressView;

    protected override void InitLogic(GameEventModel gameEvent)
    {
        if (!HasError)
        {
            rewardsView.Apply(gameEvent);
        }
        distanceLabel.text = gameEvent.DistanceString;
        opponentView.Init(gameEvent.SelectedOpponent, false);
        stageProgressView.Init(gameEvent.StageTempString, gameEvent.TotalStages, gameEvent.CurrentRace);
    }
}
