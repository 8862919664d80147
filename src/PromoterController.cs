using System;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using EventType = EVTELIX.Network.Thrift.Model.EventType;

/// <summary>
/// The crew promoter's screen. On its events tab the promoter brings back a race of the current car
/// that is done and waiting (the race club, a clan tournament, or the drivers battle): one that
/// waits shows no lock and can be chosen; accept wakes the promoter if he rests (paying for it) and
/// has him bring the chosen race back, which a ticker tells.
/// </summary>
public class PromoterController : NguiScreenController
{
	/// <summary>
	/// The events tab's buttons, in order: race club, drivers battle.
	/// </summary>
	private static readonly EventType[] EVENT_TYPES = { EventType.CLAN_TOURNAMENT, EventType.DRIVERS_BATTLE };

	[Inject]
	private CrewManager crewManager;

	[Inject]
	private TickersManager tickersManager;

	[Inject]
	private GameEventManager gameEventManager;

	[SerializeField]
	private GameObject eventsTab;

	[SerializeField]
	private UILabel infoLabel;

	[SerializeField]
	private GameObject[] eventLockIcons;

	[SerializeField]
	private NoBindingButton acceptButton;

	private int selectedEvent = -1;

	/// <summary>
	/// Runs once the screen has started, when a tab and an event may be chosen.
	/// </summary>
	public event Action onStartedCallback;

	protected override void OnStart()
	{
		UpdateEvents();
		onStartedCallback.Fire();
	}

	public void OpenEventsTab()
	{
		eventsTab.SetActive(true);
		UpdateEvents();
	}

	public void SelectRaceClub()
	{
		SelectEvent(0);
	}

	public void SelectDriversBattle()
	{
		SelectEvent(1);
	}

	public void SelectEvent(int index)
	{
		selectedEvent = index;
		UpdateEvents();
	}

	public void OnAcceptPressed()
	{
		if (selectedEvent < 0 || !IsEventWaiting(EVENT_TYPES[selectedEvent]))
			return;
		EventType eventType = EVENT_TYPES[selectedEvent];
		crewManager.UseCrewMember(CrewSpeciality.PROMOTER, price =>
			crewManager.UsePromoter(price, null, eventType, () => CloseScreen(() =>
			{
				// The map loads its events again, with the race brought back.
				gameEventManager.RefreshEvents();
				tickersManager.ShowLocalizedMessage("labelPromoterEventUnlTiker".Localize(eventType.ToString().Localize()));
			}), null), null);
	}

	public override void OnBackPressed()
	{
		CloseScreen();
	}

	/// <summary>
	/// The car's race of this type is done and waits for its next start.
	/// </summary>
	private bool IsEventWaiting(EventType eventType)
	{
		GameEvent gameEvent = settings.Profile.PlayerCars.CurrentCar.FindEventByType(eventType);
		return gameEvent != null && !gameEvent.IsRaceable;
	}

	private void UpdateEvents()
	{
		bool anyWaiting = false;
		for (int i = 0; i < EVENT_TYPES.Length; i++)
		{
			bool waiting = IsEventWaiting(EVENT_TYPES[i]);
			eventLockIcons[i].SetActive(!waiting);
			anyWaiting |= waiting;
		}
		infoLabel.text = (anyWaiting ? "labelPromoterEventSAvblStaus" : "labelPromoterEventSUnAvblStaus").Localize();
		acceptButton.SetEnabled(selectedEvent >= 0 && IsEventWaiting(EVENT_TYPES[selectedEvent]));
	}
}
