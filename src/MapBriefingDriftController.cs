/*
 * Drift briefing: InitBriefing hands the event model to its DriftEventView.
 */
using UnityEngine;

public class MapBriefingDriftController : AbstractMapBriefingController
{
	[SerializeField]
	private DriftEventView driftView;

	protected override void InitBriefing(GameEventModel gameEventModel)
	{
		driftView.Init(gameEventModel);
	}
}
