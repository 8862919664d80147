/*
 * Runs the manager purchase screen: OnStart fills an NDataAgentContext with labels for four
 * race-count options, the three paid prices, the races-left text and the manager image, then hooks
 * SelectedVariant changes. Option clicks only set SelectedVariant, and the change handler rewrites
 * the prompt and accept-button state. Accept closes the screen and asks CrewManager to use the
 * manager; its callback prices the chosen option, checks funds and submits, returning through
 * OnBackPressed either way.
 */
using EVTELIX.Network.Thrift.Model;
using EZData;
using System;
using UnityEngine;

public class VMCrewAgent : DeprecatedViewModelAbstract
{
	#region Required injectable dependencies

	[Inject]
	private CrewManager crewManager;

	[Inject]
	private GameEventManager gameEventManager;

	#endregion

	/// <summary>
	/// Each option value doubles as the race count passed to Localize and as the selected-variant
	/// key; OPT_1 is the only one with no price id.
	/// </summary>
	private const int OPT_1 = 5;
	private const int OPT_2 = 10;
	private const int OPT_3 = 50;
	private const int OPT_4 = 200;
	
	private NDataAgentContext context;
	[SerializeField]
	private UIButtonN2O		acceptButton;
	[SerializeField]
	private UISprite[]			consumableIcons;

	/// <summary>
	/// When true, OnBackPressed closes this screen without reopening VMCrew.
	/// </summary>
	public bool JustClose;

	protected override void OnStart()
	{
		NDataTopCarInfo.SetButtonsJustBack(disabled: null); 
		// Label3 carries OPT_1's text; OPT_1 has no price field since UseCrewAgent prices it as an
		// empty Price.
		context = new NDataAgentContext
		{
			SelectedVariant = OPT_1,
			Label3 = "labelManagerVariant".Localize(OPT_1),
			Label10 = "labelManagerVariant".Localize(OPT_2),
			Label50 = "labelManagerVariant".Localize(OPT_3),
			Label200 = "labelManagerVariant".Localize(OPT_4),
			Prompt = "labelManagerActionDescription".Localize(OPT_1),
			RacesLeft = "labelManagerRacesLeft".Localize(Settings.Profile.ManagerRacesCount),
			Price10 = Settings.GetPrice(network_commonConstants.CREW_MANAGER_10_RACES_PRICE_ID).PremiumAmount,
			Price50 = Settings.GetPrice(network_commonConstants.CREW_MANAGER_50_RACES_PRICE_ID).PremiumAmount,
			Price200 = Settings.GetPrice(network_commonConstants.CREW_MANAGER_200_RACES_PRICE_ID).PremiumAmount,
			ManagerImage = crewManager.CreateCrewMemberProperty(CrewSpeciality.MANAGER),
		};
		context.SelectedVariantProperty.OnChange += OnSelectedVariantChange;
		// The initializer set SelectedVariant before the handler was attached, so it is run by
		// hand once to set the initial prompt and button state.
		OnSelectedVariantChange();
		RootContext.SetContext(context);
		SetConsumableIcons();
	}

	/// <summary>
	/// Shows the first key enumerated from the REAL_TIME_SIMPLE event's reward consumables on every
	/// icon as "Consumable-" plus its name, e.g. Consumable-ENGINE_UPGRADE_KIT; with no event or no
	/// rewards the icons keep their sprites, and an empty key set falls back to ENGINE_UPGRADE_KIT.
	/// </summary>
	private void SetConsumableIcons() {
		var simpleRtm = gameEventManager.GameEventsList.GetGameEventData(EVTELIX.Network.Thrift.Model.EventType.REAL_TIME_SIMPLE) as GameSimpleRTMEventModel;
		if (simpleRtm == null) { return; }
		var rewards = simpleRtm.AwardsData.RewardConsumables;
		if (rewards == null) { return; }
		Consumable consumable = Consumable.ENGINE_UPGRADE_KIT;
		foreach (var key in rewards.Keys) {
			consumable = key;
			break;
		}
		foreach (var icon in consumableIcons) {
			icon.spriteName = "Consumable-" + consumable;
		}
	}

	public void On3RacesClicked()
	{
		context.SelectedVariant = OPT_1;
	}
	
	public void On10RacesClicked()
	{
		context.SelectedVariant = OPT_2;
	}
	
	public void On50RacesClicked()
	{
		context.SelectedVariant = OPT_3;
	}

	public void On200RacesClicked()
	{
		context.SelectedVariant = OPT_4;
	}

	/// <summary>
	/// For OPT_1 the button is enabled only while ManagerRacesCount is below FreeManagerRacesLimit:
	/// with 3 races and a limit of 3, 3 &gt;= 3 disables it, passing
	/// labelEnoughDoublePrizesAlready; paid options are always enabled.
	/// </summary>
	private void OnSelectedVariantChange()
	{
		context.Prompt = "labelManagerActionDescription".Localize(context.SelectedVariant);
		if (context.SelectedVariant == OPT_1) {
			bool enabled = Settings.Profile.ManagerRacesCount >= Settings.Config.FreeManagerRacesLimit;
			acceptButton.SetEnabled(!enabled, "labelEnoughDoublePrizesAlready");
		} else {
			acceptButton.SetEnabled(true);
		}
	}

	public void OnAcceptClicked()
	{
		// UseCrewMember runs from the close callback, after this screen has closed, and hands
		// UseCrewAgent an unlock price.
		CloseScreen(() => crewManager.UseCrewMember(CrewSpeciality.MANAGER, UseCrewAgent));
	}

	/// <summary>
	/// Maps the variant to its price id, e.g. 50 to CREW_MANAGER_50_RACES_PRICE_ID, and OPT_1 to
	/// null with an empty Price; CheckEnoughFunds gets item price, unlock price and the current
	/// car's stock car, and its success callback forwards the price it yields and the possibly null
	/// id to crewManager.UseCrewAgent.
	/// </summary>
	private void UseCrewAgent(Price unlockPrice)
	{
		int? itemPriceId = context.SelectedVariant == OPT_2 ? network_commonConstants.CREW_MANAGER_10_RACES_PRICE_ID
			: context.SelectedVariant == OPT_3 ? network_commonConstants.CREW_MANAGER_50_RACES_PRICE_ID
				: context.SelectedVariant == OPT_4 ? network_commonConstants.CREW_MANAGER_200_RACES_PRICE_ID
					: (int?)null;
		var itemPrice = itemPriceId.HasValue ? Settings.GetPrice(itemPriceId.Value) : new Price();
		crewManager.CheckEnoughFunds(itemPrice, unlockPrice, Settings.Profile.PlayerCars.CurrentCar.StockCar, (price) => 
		    crewManager.UseCrewAgent(Settings.Profile, price, itemPriceId, OnBackPressed),
		    OnBackPressed);
	}
	
	public override void OnBackPressed()
	{
		// Also the completion and failure callback of UseCrewAgent, so a purchase attempt ends
		// back on the crew screen unless JustClose is set.
		if (!JustClose) {
            	uiManager.Open<VMCrew>();		
		}
		CloseScreen();
	}
}

/// <summary>
/// EZData context whose values each live in a readonly Property; the plain getters and setters go
/// through GetValue and SetValue, so writes made through SelectedVariant reach the OnChange handler
/// VMCrewAgent attaches to SelectedVariantProperty.
/// </summary>
public class NDataAgentContext : EZData.Context
{
private readonly EZData.Property<System.Int32> _privateSelectedVariantProperty = new EZData.Property<System.Int32>();
public EZData.Property<System.Int32> SelectedVariantProperty
{
get { return _privateSelectedVariantProperty;
}
}
public System.Int32 SelectedVariant
{
get
{
return SelectedVariantProperty.GetValue();
}
set
{
SelectedVariantProperty.SetValue(value);
}
}
private readonly EZData.Property<System.String> _privateLabel3Property = new EZData.Property<System.String>();
public EZData.Property<System.String> Label3Property
{
get { return _privateLabel3Property;
}
}
public System.String Label3
{
get
{
return Label3Property.GetValue();
}
set
{
Label3Property.SetValue(value);
}
}
private readonly EZData.Property<System.String> _privateLabel10Property = new EZData.Property<System.String>();
public EZData.Property<System.String> Label10Property
{
get { return _privateLabel10Property;
}
}
public System.String Label10
{
get
{
return Label10Property.GetValue();
}
set
{
Label10Property.SetValue(value);
}
}
private readonly EZData.Property<System.String> _privateLabel50Property = new EZData.Property<System.String>();
public EZData.Property<System.String> Label50Property
{
get { return _privateLabel50Property;
}
}
public System.String Label50
{
get
{
return Label50Property.GetValue();
}
set
{
Label50Property.SetValue(value);
}
}
private readonly EZData.Property<System.String> _privateLabel200Property = new EZData.Property<System.String>();
public EZData.Property<System.String> Label200Property
{
get { return _privateLabel200Property;
}
}
public System.String Label200
{
get
{
return Label200Property.GetValue();
}
set
{
Label200Property.SetValue(value);
}
}
private readonly EZData.Property<System.String> _privatePromptProperty = new EZData.Property<System.String>();
public EZData.Property<System.String> PromptProperty
{
get { return _privatePromptProperty;
}
}
public System.String Prompt
{
get
{
return PromptProperty.GetValue();
}
set
{
PromptProperty.SetValue(value);
}
}
private readonly EZData.Property<System.String> _privateRacesLeftProperty = new EZData.Property<System.String>();
public EZData.Property<System.String> RacesLeftProperty
{
get { return _privateRacesLeftProperty;
}
}
public System.String RacesLeft
{
get
{
return RacesLeftProperty.GetValue();
}
set
{
RacesLeftProperty.SetValue(value);
}
}
private readonly EZData.Property<System.Int32> _privatePrice10Property = new EZData.Property<System.Int32>();
public EZData.Property<System.Int32> Price10Property
{
get { return _privatePrice10Property;
}
}
public System.Int32 Price10
{
get
{
return Price10Property.GetValue();
}
set
{
Price10Property.SetValue(value);
}
}
private readonly EZData.Property<System.Int32> _privatePrice50Property = new EZData.Property<System.Int32>();
public EZData.Property<System.Int32> Price50Property
{
get { return _privatePrice50Property;
}
}
public System.Int32 Price50
{
get
{
return Price50Property.GetValue();
}
set
{
Price50Property.SetValue(value);
}
}
private readonly EZData.Property<System.Int32> _privatePrice200Property = new EZData.Property<System.Int32>();
public EZData.Property<System.Int32> Price200Property
{
get { return _privatePrice200Property;
}
}
public System.Int32 Price200
{
get
{
return Price200Property.GetValue();
}
set
{
Price200Property.SetValue(value);
}
}
/// <summary>
/// Holds the manager crew-member data that OnStart creates through CreateCrewMemberProperty.
/// </summary>
private readonly EZData.Property<NDataCrewMember> _privateManagerImageProperty = new EZData.Property<NDataCrewMember>();
public EZData.Property<NDataCrewMember> ManagerImageProperty
{
get { return _privateManagerImageProperty;
}
}
public NDataCrewMember ManagerImage
{
get
{
return ManagerImageProperty.GetValue();
}
set
{
ManagerImageProperty.SetValue(value);
}
}
}
