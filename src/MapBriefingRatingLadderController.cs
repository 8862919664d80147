/*
 * Rating ladder briefing: InitBriefing hands the event model to its RatingLadderView.
 */
using UnityEngine;

public class MapBriefingRatingLadderController : AbstractMapBriefingController {

	// MONOBEHAVIOUR FIELDS
	[SerializeField]
	private RatingLadderView ratingLadderView;

	protected override void InitBriefing(GameEventModel gameEventModel)
	{
		ratingLadderView.Init(gameEventModel);
	}
}
