using EVTELIX;
using UnityEngine;

/// <summary>
/// A racer's card on a map briefing: name, team, car and its rank; an opponent's card also says
/// how hard it is. No racer (none prepared yet) hides the card.
/// </summary>
public class OpponentView : MonoBehaviour
{
	[Inject]
	private Settings settings;

	[SerializeField]
	private UILabel nameLabel;

	[SerializeField]
	private UILabel teamNameLabel;

	[SerializeField]
	private UILabel carNameLabel;

	[SerializeField]
	private UILabel carRankLabel;

	[SerializeField]
	private UILabel complexityLabel;

	public void Init(GameEventOpponentModel racer, bool isPlayer)
	{
		gameObject.SetActive(racer != null);
		if (racer == null)
			return;
		DependencyInjector.Inject(this);
		nameLabel.text = racer.Name;
		teamNameLabel.text = racer.TeamName ?? string.Empty;
		var car = settings.Cars[racer.CarId];
		carNameLabel.text = car != null ? car.ModelName : string.Empty;
		carRankLabel.text = racer.CarRank.ToString();
		complexityLabel.gameObject.SetActive(!isPlayer);
		if (!isPlayer)
			complexityLabel.text = ComplexityLabelKey(racer.Complexity).Localize();
	}

	public static string ComplexityLabelKey(OpponentComplexity complexity)
	{
		switch (complexity)
		{
			case OpponentComplexity.EASY: return "labelEasy";
			case OpponentComplexity.HARD: return "labelHard";
			case OpponentComplexity.IMPOSSIBLE: return "labelImpossible";
			default: return "labelNormal";
		}
	}
}
