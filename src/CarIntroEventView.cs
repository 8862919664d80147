using UnityEngine;

/// <summary>
/// The briefing of a car introduction event: its name and description, the stage reached and
/// the stage prizes' sum.
/// </summary>
public class CarIntroEventView : BaseGameEventView
{
	[SerializeField]
	private UILabel nameLabel;

	[SerializeField]
	private UILabel descriptionLabel;

	[SerializeField]
	private StageProgressView stageProgressView;

	[SerializeField]
	private UILabel prizeLabel;

	protected override void InitLogic(GameEventModel gameEvent)
	{
		nameLabel.text = gameEvent.EventName ?? string.Empty;
		descriptionLabel.text = gameEvent.Description;
		stageProgressView.Init(gameEvent.StageTempString, gameEvent.TotalStages, gameEvent.CurrentRace);
		prizeLabel.text = gameEvent.UndergroundPrize;
	}
}
