/*
 * Staged bet event view: it applies rewards unless the base view reports an error, then shows the
 * opponent, the bet, the traffic light for reaction races and stage progress.
 */
using UnityEngine;

public class DefaultStageBetEventView : GameEventViewExtended
{
    [SerializeField]
    private RewardsView rewardsView;
    [SerializeField]
    private OpponentView opponentView;
    [SerializeField]
    private StageProgressView stageProgressView;
    [SerializeField]
    private UILabel distanceLabel;
    [SerializeField]
    private UILabel betLabel;
    [SerializeField]
    private GameObject trafficLightObject;

    protected override void InitLogic(GameEventModel gameEvent)
    {
        // HasError comes from the base view. The rewards panel is left untouched when it is set.
        if (!HasError)
        {
            rewardsView.Apply(gameEvent);
        }
        opponentView.Init(gameEvent.SelectedOpponent, false);
        betLabel.text = gameEvent.Bet.ToString();
        trafficLightObject.SetActive(gameEvent.IsReactionRace);
        stageProgressView.Init(gameEvent.StageTempString, gameEvent.TotalStages, gameEvent.CurrentRace);
    }
}
