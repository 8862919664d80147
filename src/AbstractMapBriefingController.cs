/*
 * Base for map briefing screens: Init stores the race callback, anchors the content widget to the
 * target with zero offsets, names the event, then calls the subclass's InitBriefing.
 */
using UnityEngine;
using System;
using EVTELIX.Network.Thrift.Model;

public abstract class AbstractMapBriefingController : ScreenController
{
	[SerializeField]
	private UIWidget contentWidget;
	[SerializeField]
	private UILabel eventNameLabel;

	protected Action OnRace;

	public void Init(GameObject anchorTarget, GameEventModel gameEventModel, Action onRace)
	{
		OnRace = onRace;
		contentWidget.SetAnchor(anchorTarget, 0, 0, 0, 0);
		if (eventNameLabel != null)
		{
			// An empty name shows the localized event type instead, and "Drag Cup" is shown as
			// "DRAG  CUP".
			eventNameLabel.text = string.IsNullOrEmpty(gameEventModel.EventName) ? gameEventModel.EventType.ToString().Localize() : gameEventModel.EventName.ToUpper().Replace(" ", "  ");
		}
		InitBriefing(gameEventModel);
	}

	public void OnRacePressed()
	{
		if (OnRace != null)
		{
			OnRace();
		}
	}

	protected abstract void InitBriefing(GameEventModel gameEventModel);
}
