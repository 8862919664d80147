/*
 * Xmas briefing: InitBriefing hands the event model to its XmasEventView.
 */
using UnityEngine;

public class MapBriefingXmasController : AbstractMapBriefingController {

	[SerializeField]
	private XmasEventView xmasView;

	protected override void InitBriefing(GameEventModel gameEventModel)
	{
		xmasView.Init(gameEventModel);
	}
}
