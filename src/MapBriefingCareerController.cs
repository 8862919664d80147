/*
 * Career briefing: InitBriefing hands the event model to its CareerView component.
 */
using UnityEngine;

public class MapBriefingCareerController : AbstractMapBriefingController 
{
	// MONOBEHAVIOUR FIELDS
	[SerializeField]
	private CareerView viewComponent;

	protected override void InitBriefing(GameEventModel gameEventModel)
	{
		viewComponent.Init(gameEventModel);
	}
}
