/*
 * Bet event view that shows the distance, the bet amount, the traffic light for reaction races and
 * the selected opponent.
 */
using UnityEngine;

public class DefaultBetEventView : GameEventViewExtended
{
    [SerializeField]
    private RewardsView rewardsView;
    [SerializeField]
    private OpponentView opponentView;
    [SerializeField]
    private UILabel distanceLabel;
    [SerializeField]
    private UILabel betLabel;
    [SerializeField]
    private GameObject trafficLightObject;

    protected override void InitLogic(GameEventModel gameEvent)
    {
        distanceLabel.text = gameEvent.DistanceString;
        betLabel.text = gameEvent.Bet.ToString();
        trafficLightObject.SetActive(gameEvent.IsReactionRace);
        opponentView.Init(gameEvent.SelectedOpponent, false);
    }
}
