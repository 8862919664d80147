using UnityEngine;

/// <summary>
/// The roadmap of a car introduction event: the car it introduces and the stage the player has
/// reached. The map opens it in place of the race; after a race the result screen leaves its
/// config in storedConfig and opens it with Init().
/// </summary>
public class CarIntroRoadmapController : ScreenController
{
	/// <summary>
	/// The config the last car introduction race left for the roadmap.
	/// </summary>
	public static RaceCarIntroPopupConfig storedConfig;

	[SerializeField]
	private UILabel modelNameLabel;

	[SerializeField]
	private UILabel stageLabel;

	public void Init()
	{
		Init(storedConfig);
	}

	public void Init(RaceCarIntroPopupConfig config)
	{
		storedConfig = config;
		modelNameLabel.text = config.ModelName;
		// CurrentRace is zero-based: the first of five stages reads "1/5".
		stageLabel.text = string.Format("{0}: {1}/{2}", "labelStage".Localize(), config.EventModel.CurrentRace + 1, config.EventModel.TotalStages);
	}
}
