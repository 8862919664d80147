/*
 * Modern events briefing: fills its ModernEventView. RefreshDriversBattle opens the promoter and,
 * once its OnStarted event fires, selects the events tab and drivers battle.
 */
using UnityEngine;

public class MapBriefingModernEventsController : AbstractMapBriefingController {

	[SerializeField]
	private ModernEventView modernEventsView;

	protected override void InitBriefing(GameEventModel gameEventModel)
	{
		modernEventsView.Init(gameEventModel);
	}

	public void RefreshDriversBattle()
	{
		PromoterController promoter = uiManager.Open<PromoterController>(null);
		promoter.Events.OnStarted.Add(delegate
		{
			promoter.OpenEventsTab();
			promoter.SelectDriversBattle();
		});
	}
}
