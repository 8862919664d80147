using EVTELIX;
using UnityEngine;

/// <summary>
/// The career briefing's opponent (the normal or the boss panel): the name in capitals with its
/// spaces doubled, the car and how hard the opponent is.
/// </summary>
public class CareerOpponentView : MonoBehaviour
{
	[Inject]
	private Settings settings;

	[SerializeField]
	private UILabel opponentNameLabel;

	[SerializeField]
	private UILabel carNameLabel;

	[SerializeField]
	private UILabel complexityLabel;

	public void Init(GameEventModel gameEvent)
	{
		DependencyInjector.Inject(this);
		GameEventOpponentModel opponent = gameEvent.SelectedOpponent;
		opponentNameLabel.text = (opponent.Name ?? string.Empty).ToUpperInvariant().Replace(" ", "  ");
		var car = settings.Cars[opponent.CarId];
		carNameLabel.text = car != null ? car.ModelName : string.Empty;
		complexityLabel.text = OpponentView.ComplexityLabelKey(opponent.Complexity).Localize();
	}
}
