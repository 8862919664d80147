/*
 * Car intro briefing: InitBriefing hands the event model to its CarIntroEventView.
 */
using UnityEngine;

public class MapBriefingCarIntroController : AbstractMapBriefingController {
	
	// MONOBEHAVIOUR FIELDS
	[SerializeField]
	private CarIntroEventView carIntroView;

	protected override void InitBriefing(GameEventModel gameEventModel)
	{
		carIntroView.Init(gameEventModel);
	}
}
