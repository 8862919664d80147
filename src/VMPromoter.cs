/*
 * Runs a screen where the player picks a special event type and uses the promoter crew member to
 * create it for the current car. At context init it adds one list entry per type in
 * POSSIBLE_EVENT_TYPES, grey when unavailable, and hooks selection changes to update the prompt
 * and availability flag. List indexes match array indexes, which is how every handler maps the
 * selection back to an event type. Creating locks input, closes the view, has the crew manager use
 * the promoter, checks funds, opens a car loading screen and sends the request; success refreshes
 * the map's events, and failure reopens the screen stored in window history.
 */
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using EventType = EVTELIX.Network.Thrift.Model.EventType;

public class VMPromoter : VMHistoryAware
{
	/// <summary>
	/// Order matters: entries are added in this order, so a selected index is looked up here.
	/// </summary>
	private static EventType[] POSSIBLE_EVENT_TYPES =
	{
		EventType.CLAN_TOURNAMENT,
		EventType.CONSUMABLE_CHASSIS_UPG_KIT,
		EventType.CONSUMABLE_CHIP_TUNING,
		EventType.CONSUMABLE_ENGINE_UPG_KIT,
		EventType.CONSUMABLE_FORCED_INDUCTION_KIT,
		EventType.CONSUMABLE_NITROUS_KIT,
		EventType.CONSUMABLE_TIRE_PREP,
		EventType.CONSUMABLE_TRANSMISSION_UPG_KIT,
		EventType.CONSUMABLE_WEIGHT_REDUCTION_KIT
	}; 

	[Inject]
	private CrewManager crewManager;

	private NDataPromoterContext context;

	protected override void OnContextInitEvent ()
	{
		NDataTopCarInfo topCarInfo = N2ORootContext.GetContext<NDataTopCarInfo>();
		topCarInfo.SetButtonsJustBack (this);
		string textCreate = Localization.Get ("labelPromoterCreate");
		string textNoSpecialEventsAvailable = Localization.Get ("labelNoSpecialEventsAvailable");
		
		context = new NDataPromoterContext();

		context.PromoterImage = crewManager.CreateCrewMemberProperty(CrewSpeciality.PROMOTER);

		foreach (EventType eType in POSSIBLE_EVENT_TYPES)
		{
			context.Events.Add (new NDataContextPromoterEvent
			                    {
				Icon = eType == EventType.CLAN_TOURNAMENT ? "Event-Map-Pin-Icon-CLAN_F2F" : ConsumableEventIcon (eType),
				Label = Localization.Get(eType + "_Promoter"),
				UnavailableColor = IsPromoterEventAvailable (eType) ? Color.white : Color.gray
			});			
		}

		// Attached before SelectItem(0) so the first selection can fill Prompt and EventAvailable.
		context.Events.OnSelectionChange += delegate
		{
			if ( context.Events.SelectedIndex >= 0 )
			{
				EventType eType = POSSIBLE_EVENT_TYPES[context.Events.SelectedIndex];
				
				context.EventAvailable = IsPromoterEventAvailable( eType );
				
				context.Prompt = context.EventAvailable ? textCreate + " " + Localization.Get(eType + "_Promoter") : textNoSpecialEventsAvailable;
			}
		};

		context.Events.SelectItem (0);

        RootContext.SetContext(context);
    }													   

	/// <summary>
	/// Maps each consumable event type to its consumable and builds the icon name from the enum
	/// text: CONSUMABLE_NITROUS_KIT gives "Consumable-NITROUS_KIT". Any unmatched type, such as
	/// CLAN_TOURNAMENT, gives an empty string.
	/// </summary>
	private static string ConsumableEventIcon( EventType evt )
	{
		Consumable? consumable = null;

		if(evt == EventType.CONSUMABLE_CHASSIS_UPG_KIT)
			consumable = Consumable.CHASSIS_UPGRADE_KIT;
		else if(evt == EventType.CONSUMABLE_CHIP_TUNING)
			consumable = Consumable.CHIP_TUNING;
		else if(evt == EventType.CONSUMABLE_ENGINE_UPG_KIT)
			consumable = Consumable.ENGINE_UPGRADE_KIT;
		else if(evt == EventType.CONSUMABLE_FORCED_INDUCTION_KIT)
			consumable = Consumable.FORCED_INDUCTION_KIT;
		else if(evt == EventType.CONSUMABLE_NITROUS_KIT)
			consumable = Consumable.NITROUS_KIT;
		else if(evt == EventType.CONSUMABLE_TIRE_PREP)
			consumable = Consumable.TIRE_PREP;
		else if(evt == EventType.CONSUMABLE_TRANSMISSION_UPG_KIT)
			consumable = Consumable.TRANSMISSION_UPGRADE_KIT;
		else if(evt == EventType.CONSUMABLE_WEIGHT_REDUCTION_KIT)
			consumable = Consumable.WEIGHT_REDUCTION_KIT;

		return consumable.HasValue ? "Consumable-" + consumable : string.Empty;
	}

	/// <summary>
	/// Clan tournament needs the daily group unlocked and is available only when its event exists
	/// but can't be raced; other types need the consumable group unlocked and are available only
	/// when the current car has no event of that type.
	/// </summary>
	private bool IsPromoterEventAvailable( EventType eventType )
	{
		if(eventType == EventType.CLAN_TOURNAMENT && !Settings.Profile.Locks.IsUnlocked( UnlockableContent.EVENT_GROUP_DAILY ))
			return false;

		if(eventType != EventType.CLAN_TOURNAMENT && !Settings.Profile.Locks.IsUnlocked( UnlockableContent.EVENT_GROUP_CONSUMABLE ))
			return false;

		GameEvent gameEvent = Settings.Profile.PlayerCars.CurrentCar.FindEventByType( eventType );

		if( eventType == EventType.CLAN_TOURNAMENT )
			return gameEvent != null && !gameEvent.IsRaceable;

		return gameEvent == null;
	}

	public void OnCreateClicked()
	{
		// Checked again at click time, so a grey entry can be selected but not created.
		if ( context.Events.SelectedIndex < 0 || !IsPromoterEventAvailable( POSSIBLE_EVENT_TYPES[ context.Events.SelectedIndex ] ) )
			return;

		if (InputLocked)
			return;

		// Input stays locked until OnUseSuccess or ShowRootScreen unlocks it.
		LockInput();

		WindowHistory.PopFromHistory( 1 );

		View.Close(delegate
		{
			crewManager.UseCrewMember( CrewSpeciality.PROMOTER, UseCrewPromoter );
		});
	}

	private void UseCrewPromoter( Price unlockPrice )
	{
		// The first price is passed empty; when funds suffice, the callback's price is forwarded
		// to the promoter request, with ShowRootScreen given as the other outcome.
		crewManager.CheckEnoughFunds( new Price(),
			                          unlockPrice, 
			                          Settings.Profile.PlayerCars.CurrentCar.StockCar,
			                          delegate( Price price )
		{
			uiManager.OpenLoadingCars();
			crewManager.UseCrewPromoter( Settings.Profile,
			                             Settings.Profile.PlayerCars.CurrentCar,
			                             price,
			                             evt: POSSIBLE_EVENT_TYPES[ context.Events.SelectedIndex ],
			                             onSucceed: OnUseSuccess,
			                             onError: ShowRootScreen );
		}, ShowRootScreen );
	}
	
	private void OnUseSuccess()
	{
		UnlockInput();
		uiManager.CloseLoading();
		MapMainScreenController mapScreenVM = uiManager.GetViewModel<MapMainScreenController>();
		if( mapScreenVM != null )
			mapScreenVM.UpdateEvents( POSSIBLE_EVENT_TYPES[ context.Events.SelectedIndex ] );
	}

	/// <summary>
	/// If the top history entry is the crew view, it is dropped first so the next pop yields the
	/// screen before it, which is then reopened as a type.
	/// </summary>
	private void ShowRootScreen()
	{
		if( WindowHistory.PeekEquals( "View-Crew" ) )
			WindowHistory.PopFromHistory( 1 );

		UnlockInput();
		uiManager.OpenViewOrScreen( (System.Type)WindowHistory.PopFromHistory( 1 ) );
	}
}
