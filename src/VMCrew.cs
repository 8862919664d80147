/*
 * Drives the crew screen: on awake it builds an NDataCrewContext with one property per speciality,
 * publishes it as the root context, resets the mechanic state to IDLE and sets up the mechanic
 * button. All four click handlers funnel into OnCrewMember, which shows an unlock ticker for a
 * locked member and otherwise opens that member's screen. UpdateMechanicButton and Update share
 * the mechanic and mechanicWorkInProgress fields, so the countdown ticks every frame while work
 * runs and the button view is recomputed once it ends.
 */
using EVTELIX.Network.Thrift.Model;
using System;
using UnityEngine;
using VMTestDriver = CrewRacerScreen;

public class VMCrew : DeprecatedViewModelAbstract
{
	#region Required injectable dependencies

	[Inject]
	private CrewManager crewManager;

	[Inject]
	private MechanicManager mechanicManager;

	[Inject]
	private TickersManager tickersManager;

	#endregion

	[SerializeField]
	private GameObject	mechanicUnavailableGO; // Приобретите данную возможность чтобы начать повседневное техническое обслуживание автомобилей.
	[SerializeField]
	private GameObject	mechanicAvailableGO; // Повседневное ТО автомобилей
	[SerializeField]
	private GameObject	mechanicWorkInProgressGO; // Идёт техническое обслуживание. Осталось
	[SerializeField]
	private UILabel		mechanicWorkInProgressTimeLabel; // Осталось
	[SerializeField]
	private GameObject	mechanicWorkCompleteGO; // Техническое обслуживание завершено!
	[SerializeField]
	private UISprite[] mechanicWorkTypeIcons;
	
	private NDataCrewContext context;

	// Are we interested in real time mechanic timer
	private CrewMember mechanic;
	private bool mechanicWorkInProgress;

	protected override void OnAwake()
	{
		NDataTopCarInfo.SetButtonsJustBack(disabled: null); 
		context = new NDataCrewContext();
		context.Driver = crewManager.CreateCrewMemberProperty(CrewSpeciality.RACER);
		context.Mechanic = crewManager.CreateCrewMemberProperty(CrewSpeciality.MECHANIC);
		context.Promoter = crewManager.CreateCrewMemberProperty(CrewSpeciality.PROMOTER);
		context.Manager = crewManager.CreateCrewMemberProperty(CrewSpeciality.MANAGER);
		RootContext.SetContext(context);

		mechanicManager.State = MechanicCommonState.IDLE;
		UpdateMechanicButton();
	}

	public override void OnBackPressed()
	{
		uiManager.TryCloseScreen<VMStorageBackground>();
		CloseScreen();
	}

	public void OnMechanic()
	{
		OnCrewMember(context.Mechanic, CrewSpeciality.MECHANIC);
	}

	public void OnDriver()
	{
		OnCrewMember(context.Driver, CrewSpeciality.RACER);
	}

	public void OnPromoter()
	{
		OnCrewMember(context.Promoter, CrewSpeciality.PROMOTER);
	}

	public void OnManager()
	{
		OnCrewMember(context.Manager, CrewSpeciality.MANAGER);
	}

	private void OnCrewMember(NDataCrewMember member, CrewSpeciality speciality)
	{
		// State is stored as an int on the data member, so it is cast back here; only Locked is
		// treated specially, and every other value takes the action branch, including Busy and
		// Complete.
		var state = (CrewMemberState)member.State;
		switch (state)
		{
		case CrewMemberState.Locked:
			switch (speciality)
			{
			case CrewSpeciality.MECHANIC:
				tickersManager.ShowMessage("labelMechanicUnlockTicker");
				break;
			case CrewSpeciality.PROMOTER:
				tickersManager.ShowMessage("labelPromoterUnlockTicker");
				break;
			case CrewSpeciality.RACER:
				tickersManager.ShowMessage("labelDriverUnlockTicker");
				break;
			case CrewSpeciality.MANAGER:
				tickersManager.ShowMessage("labelManagerunlockTicker");
				break;
			default:
				throw new NotImplementedException("CrewMemberView " + speciality);
			}
			break;
		default:
			switch (speciality)
			{
			case CrewSpeciality.MECHANIC:
				// Unlike the other branches this does not close the screen itself; UseMechanic
				// closes it only after opening a screen, and leaves it open when the profile has
				// no mechanic.
				UseMechanic();
				break;
			case CrewSpeciality.PROMOTER:
				uiManager.Open<PromoterController>();
				CloseScreen();
				break;
			case CrewSpeciality.RACER:
				uiManager.Open<VMTestDriver>();
				CloseScreen();
				break;
			case CrewSpeciality.MANAGER:
				uiManager.Open<VMCrewAgent>();
				CloseScreen();
				break;
			default:
				throw new NotImplementedException("CrewMemberView " + speciality);
			}
			break;
		}
	}

	/// <summary>
	/// Reads the mechanic afresh from the profile into a local that hides the field, then takes one
	/// of three paths: work running, work finished but unclaimed, or no current work.
	/// </summary>
	private void UseMechanic()
	{
		var mechanic = Settings.Profile.GetCrewMember(CrewSpeciality.MECHANIC);
		if(mechanic == null) return;
		if(mechanic.MechanicDetails != null) // Работы сейчас выполняются или же они закончились
		{
			// Remaining sleep time against server time decides: for example 120 seconds left opens
			// the in-progress view, while 0 or less means results are ready to claim.
			if(mechanic.SleepTimeInSeconds(Settings.CurrentServerTime) > 0) // Выполняются
			{
				uiManager.Open<VMMechanicCommon>().InitWorkInProgress(isFree: false);
				CloseScreen();
			}
			else // Уже закончились. Требуется получить результаты
			{
				// Sends a CLAIM request with -1, -1 and null as the other arguments; the screen
				// stays open until the callback, which opens the blueprint completion screen for
				// modify or upgrade work and the results screen with the claim result for anything
				// else.
				crewManager.UseCrewMechanic(CrewMechanicRequestType.CLAIM, -1, -1, null, (r) => {
					switch (mechanic.MechanicDetails.WorkType) {
					case CrewMechanicWorkType.BLUEPRINT_MODIFY:
					case CrewMechanicWorkType.BLUEPRINT_UPGRADE:
						VMMechanicModifyCompleted.Open(uiManager, mechanic.MechanicDetails);
						break;
					default:
						VMMechanicResults.Open(uiManager, r, mechanic.MechanicDetails);
						break;
					}
					CloseScreen();
				});
			}
		}
		else
		{
			if(Settings.MechanicCompleteWasShown)
			{
				uiManager.Open<VMMechanicCommon>().InitMechanicMain();
				CloseScreen();
			}
			else if (Settings.Profile.LastMechanicDetails == null)
			{
				// Механик совсем не юзался
				context.Mechanic.State = (int)CrewMemberState.Unlocked;
				// Setting the flag sends later visits through the branch above.
				Settings.MechanicCompleteWasShown = true;
				uiManager.Open<VMMechanicCommon>().InitMechanicMain();
				CloseScreen();
			}
			else
			{
			// A past job exists but its completion was not marked as shown, so the completion
			// screen is rebuilt from LastMechanicDetails; VMMechanicResults gets null where the
			// claim result would go.
			switch (Settings.Profile.LastMechanicDetails.WorkType) {
			case CrewMechanicWorkType.BLUEPRINT_MODIFY:
			case CrewMechanicWorkType.BLUEPRINT_UPGRADE:
				VMMechanicModifyCompleted.Open(uiManager, Settings.Profile.LastMechanicDetails);
				break;
			default:
				VMMechanicResults.Open(uiManager, null, Settings.Profile.LastMechanicDetails);
				break;
			}
				CloseScreen();
			}
		}
	}

	/// <summary>
	/// Derives one of four states: Locked with no mechanic or when the profile locks it, Busy with
	/// details and a positive cooldown, Complete with details and a cooldown of zero or less,
	/// otherwise Unlocked. Example: a 90 second cooldown gives Busy and the label shows 1 minute 30
	/// seconds.
	/// </summary>
	private void UpdateMechanicButton()
	{
		mechanic = Settings.Profile.GetCrewMember(CrewSpeciality.MECHANIC);
		var state = CrewMemberState.Unlocked;
		if(mechanic == null || !Settings.Profile.Locks.IsCrewMemberUnlocked(mechanic))
		{
			state = CrewMemberState.Locked;
		}
		else 
		{
			var cooldownTime = crewManager.GetCooldownTime(mechanic);
			mechanicWorkInProgress = mechanic.MechanicDetails != null && cooldownTime.TotalSeconds > 0;
			if(mechanicWorkInProgress)
			{
				state = CrewMemberState.Busy;
				mechanicWorkInProgressTimeLabel.text = DateUtils.FormatHMS (time: cooldownTime);
			}
			else if(mechanic.MechanicDetails != null)
			{
				state = CrewMemberState.Complete;
			}
		}
		mechanicUnavailableGO.SetActive(state == CrewMemberState.Locked);
		mechanicAvailableGO.SetActive(state == CrewMemberState.Unlocked);
		mechanicWorkInProgressGO.SetActive(state == CrewMemberState.Busy);
		mechanicWorkCompleteGO.SetActive(state == CrewMemberState.Complete);
		if (mechanic != null &&
		    (state == CrewMemberState.Busy || state == CrewMemberState.Complete)) {
			string iconType = mechanic.MechanicDetails != null ? VMMechanicCommon.GetIconName (mechanic.MechanicDetails.WorkType) : string.Empty;
			foreach (var widget in mechanicWorkTypeIcons) {
				widget.spriteName = iconType;
			}
		}
	}

	/// <summary>
	/// While work runs the mechanic is re-read each frame and the label refreshed; once the
	/// cooldown ends or the details vanish the flag drops, UpdateMechanicButton recomputes the view
	/// and the per-frame work stops.
	/// </summary>
	protected override void Update() {
		base.Update ();
		if(mechanicWorkInProgress)
		{
			mechanic = Settings.Profile.GetCrewMember(CrewSpeciality.MECHANIC);
			var cooldownTime = crewManager.GetCooldownTime(mechanic);
			mechanicWorkInProgressTimeLabel.text = DateUtils.FormatHMS (time: cooldownTime);
			mechanicWorkInProgress = mechanic.MechanicDetails != null && cooldownTime.TotalSeconds > 0;
			if(!mechanicWorkInProgress)
			{
				UpdateMechanicButton();
			}
		}
	}
}
