/*
 * Holds the values a top bar shows for the current car and player: car class icon, names, brand
 * logo, upgrade count, drive layout, race records, rank icon, funds, license class, a premium
 * offer mark and which buttons are shown or disabled. The constructor injects services, subscribes
 * to profile events and seeds funds and license class from the current profile, and Cleanup undoes
 * the subscriptions. Screens call the static SetButtons helpers, which fetch the one context from
 * N2ORootContext, reset the button flags through SetButtons and then turn on their own. Each
 * button change ends in UpdateButtonsInScreen, which makes an open VMTopCarInfo screen close its
 * car info and refresh its buttons. The two SetCar overloads fill the car fields from a stock car
 * or from a player's car.
 */
using System;
using System.Linq;
using EZData;
using EVTELIX;
using UnityEngine;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;
using Profile = EVTELIX.Profile;
using SpecialOfferType = EVTELIX.Network.Thrift.Model.OfferType;

public partial class NDataTopCarInfo : Context, ICleanable
{
    /// <summary>
    /// These services are null until DependencyInjector.InjectObject runs in the constructor, so
    /// nothing may use them before that call.
    /// </summary>
    [Inject] private Settings settings;
	[Inject] private CarAssetManager carAssetManager;
	[Inject] private TestDriverManager testDriverManager;
	[Inject] private ApplicationEventDispatcher appEventDispatcher;
	[Inject] private UIManager uiManager;
	[Inject] private OfferManager offerManager;

	/// <summary>
	/// Null until a profile is switched in or updated, after which it mirrors the profile's
	/// CarClassLevel.
	/// </summary>
	private readonly Property<CarClassLevel?> privateLicenseCarClassLevelProperty = new Property<CarClassLevel?>(default(CarClassLevel?));
	public Property<CarClassLevel?> LicenseCarClassLevelProperty
	{
		get
		{
			return privateLicenseCarClassLevelProperty;
		}
	}

	public CarClassLevel? LicenseCarClassLevel
	{
		get
		{
			return LicenseCarClassLevelProperty.GetValue();
		}
		set
		{
			LicenseCarClassLevelProperty.SetValue(value);
		}
	}

	/// <summary>
	/// Holds the icon name that the car's class tier gives through GetIconName, set by both SetCar
	/// overloads.
	/// </summary>
	private readonly Property<string> privateCarClassIconProperty = new Property<string>(string.Empty);
	public Property<string> CarClassIconProperty
	{
		get
		{
			return privateCarClassIconProperty;
		}
	}

	public string CarClassIcon
	{
		get
		{
			return CarClassIconProperty.GetValue();
		}
		set
		{
			CarClassIconProperty.SetValue(value);
		}
	}

	private readonly Property<string> privateCarNameProperty = new Property<string>(string.Empty);
	public Property<string> CarNameProperty
	{
		get
		{
			return privateCarNameProperty;
		}
	}

	/// <summary>
	/// Read-only here; SetCar writes the model name through CarNameProperty.
	/// </summary>
	public string CarName
	{
		get
		{
			return CarNameProperty.GetValue();
		}
	}

	/// <summary>
	/// The player's own name for the car when it has one, otherwise the model name; a stock car
	/// always gets the model name.
	/// </summary>
	private readonly Property<string> privateCarCustomNameProperty = new Property<string>(string.Empty);
	public Property<string> CarCustomNameProperty
	{
		get
		{
			return privateCarCustomNameProperty;
		}
	}

	public string CarCustomName
	{
		get
		{
			return CarCustomNameProperty.GetValue();
		}
	}

	/// <summary>
	/// Written only through SetFunds, from profile switches and profile updates.
	/// </summary>
	private readonly Property<int> privateFundsProperty = new Property<int>(0);
	public Property<int> FundsProperty
	{
		get
		{
			return privateFundsProperty;
		}
	}

	public int Funds
	{
		get
		{
			return FundsProperty.GetValue();
		}
	}

	private readonly Property<int> privateFundsPremiumProperty = new Property<int>(0);
	public Property<int> FundsPremiumProperty
	{
		get
		{
			return privateFundsPremiumProperty;
		}
	}

	public int FundsPremium
	{
		get
		{
			return FundsPremiumProperty.GetValue();
		}
	}

	/// <summary>
	/// Keeps the previous logo when GetBrandLogo returns null, so an unknown brand leaves the last
	/// car's logo in place.
	/// </summary>
	private readonly Property<Texture2D> privateBrandTextureProperty = new Property<Texture2D>(default(Texture2D));
	public Property<Texture2D> BrandTextureProperty
	{
		get
		{
			return privateBrandTextureProperty;
		}
	}

	public Texture2D BrandTexture
	{
		get
		{
			return BrandTextureProperty.GetValue();
		}
	}

	/// <summary>
	/// A ready-made string of the form label, colon, installed count, slash, total count.
	/// </summary>
	private readonly Property<string> privateCarUpgradesInstalledProperty = new Property<string>(string.Empty);
	public Property<string> CarUpgradesInstalledProperty
	{
		get
		{
			return privateCarUpgradesInstalledProperty;
		}
	}

	public string CarUpgradesInstalled
	{
		get
		{
			return CarUpgradesInstalledProperty.GetValue();
		}
	}

	private readonly Property<int> privateCarGearsCountProperty = new Property<int>(0);
	public Property<int> CarGearsCountProperty
	{
		get
		{
			return privateCarGearsCountProperty;
		}
	}

	public int CarGearsCount
	{
		get
		{
			return CarGearsCountProperty.GetValue();
		}
	}

	/// <summary>
	/// True for 4WD, AWD and FWD; the backward flag below is true for 4WD, AWD and RWD, so
	/// all-wheel layouts light both.
	/// </summary>
	private readonly Property<bool> privateCarForwardDriveActiveProperty = new Property<bool>(false);
	public Property<bool> CarForwardDriveActiveProperty
	{
		get
		{
			return privateCarForwardDriveActiveProperty;
		}
	}

	public bool CarForwardDriveActive
	{
		get
		{
			return CarForwardDriveActiveProperty.GetValue();
		}
	}

	private readonly Property<bool> privateCarBackwardDriveActiveProperty = new Property<bool>(false);
	public Property<bool> CarBackwardDriveActiveProperty
	{
		get
		{
			return privateCarBackwardDriveActiveProperty;
		}
	}

	public bool CarBackwardDriveActive
	{
		get
		{
			return CarBackwardDriveActiveProperty.GetValue();
		}
	}

	/// <summary>
	/// A nested context whose four Record slots SetCar(PlayerCar) hands to
	/// testDriverManager.UpdateRecords, one per race distance.
	/// </summary>
	private readonly VariableContext<NDataContextCarRaceStats> privateStatsProperty = new VariableContext<NDataContextCarRaceStats>(new NDataContextCarRaceStats());
	public VariableContext<NDataContextCarRaceStats> StatsProperty
	{
		get
		{
			return privateStatsProperty;
		}
	}

	public NDataContextCarRaceStats Stats
	{
		get
		{
			return StatsProperty.Value;
		}
	}

	/// <summary>
	/// Also drives BlockHardwareBack, so the hardware back key is blocked while quick info is
	/// visible.
	/// </summary>
	private readonly Property<bool> privateQuickInfoVisibilityProperty = new Property<bool>(false);
	public Property<bool> QuickInfoVisibilityProperty
	{
		get
		{
			return privateQuickInfoVisibilityProperty;
		}
	}

	public bool QuickInfoVisibility
	{
		get
		{
			return QuickInfoVisibilityProperty.GetValue();
		}
		set
		{
			QuickInfoVisibilityProperty.SetValue(value);
		}
	}

	/// <summary>
	/// Starts true, unlike the other flags; this file never changes it.
	/// </summary>
	private readonly Property<bool> privateQuickInfoActivateProperty = new Property<bool>(true);
	public Property<bool> QuickInfoActivateProperty
	{
		get
		{
			return privateQuickInfoActivateProperty;
		}
	}

	public bool QuickInfoActivate
	{
		get
		{
			return QuickInfoActivateProperty.GetValue();
		}
		set
		{
			QuickInfoActivateProperty.SetValue(value);
		}
	}

	/// <summary>
	/// Filled by SetUserRankIcon from the profile's rating for the shown car.
	/// </summary>
	private readonly Property<string> privateUserRankIconProperty = new Property<string>(string.Empty);
	public Property<string> UserRankIconProperty
	{
		get
		{
			return privateUserRankIconProperty;
		}
	}

	public string UserRankIcon
	{
		get
		{
			return UserRankIconProperty.GetValue();
		}
		set
		{
			UserRankIconProperty.SetValue(value);
		}
	}

	/// <summary>
	/// SetButtons writes every Available flag from its arguments, so a helper that only turns some
	/// on leaves all the others off.
	/// </summary>
	private readonly Property<bool> privateIsButtonPauseAvailableProperty = new Property<bool>(false);
	public Property<bool> IsButtonPauseAvailableProperty
	{
		get
		{
			return privateIsButtonPauseAvailableProperty;
		}
	}

	public bool IsButtonPauseAvailable
	{
		get
		{
			return IsButtonPauseAvailableProperty.GetValue();
		}
		set
		{
			IsButtonPauseAvailableProperty.SetValue(value);
		}
	}

	private readonly Property<bool> privateIsButtonBackAvailableProperty = new Property<bool>(false);
	public Property<bool> IsButtonBackAvailableProperty
	{
		get
		{
			return privateIsButtonBackAvailableProperty;
		}
	}

	public bool IsButtonBackAvailable
	{
		get
		{
			return IsButtonBackAvailableProperty.GetValue();
		}
		set
		{
			IsButtonBackAvailableProperty.SetValue(value);
		}
	}

	/// <summary>
	/// SetButtons never resets the Disabled flags; a disabled state stays until a caller passes an
	/// explicit value for it.
	/// </summary>
	private readonly BoolProperty privateIsButtonBackDisabledProperty = new BoolProperty();
	public BoolProperty IsButtonBackDisabledProperty
	{
		get
		{
			return privateIsButtonBackDisabledProperty;
		}
	}

	public bool IsButtonBackDisabled
	{
		get
		{
			return IsButtonBackDisabledProperty.GetValue();
		}
		set
		{
			IsButtonBackDisabledProperty.SetValue(value);
		}
	}

	private readonly BoolProperty privateIsButtonMarketDisabledProperty = new BoolProperty();
	public BoolProperty IsButtonMarketDisabledProperty
	{
		get
		{
			return privateIsButtonMarketDisabledProperty;
		}
	}

	public bool IsButtonMarketDisabled
	{
		get
		{
			return IsButtonMarketDisabledProperty.GetValue();
		}
		set
		{
			IsButtonMarketDisabledProperty.SetValue(value);
		}
	}

	private readonly Property<bool> privateIsButtonGarageAvailableProperty = new Property<bool>(false);
	public Property<bool> IsButtonGarageAvailableProperty
	{
		get
		{
			return privateIsButtonGarageAvailableProperty;
		}
	}

	public bool IsButtonGarageAvailable
	{
		get
		{
			return IsButtonGarageAvailableProperty.GetValue();
		}
		set
		{
			IsButtonGarageAvailableProperty.SetValue(value);
		}
	}

	private readonly Property<bool> privateIsButtonDissasemblyAvailableProperty = new Property<bool>(false);
	public Property<bool> IsButtonDissasemblyAvailableProperty
	{
		get
		{
			return privateIsButtonDissasemblyAvailableProperty;
		}
	}

	public bool IsButtonDissasemblyAvailable
	{
		get
		{
			return IsButtonDissasemblyAvailableProperty.GetValue();
		}
		set
		{
			IsButtonDissasemblyAvailableProperty.SetValue(value);
		}
	}

	private readonly Property<bool> privateIsButtonFilterAvailableProperty = new Property<bool>(false);
	public Property<bool> IsButtonFilterAvailableProperty
	{
		get
		{
			return privateIsButtonFilterAvailableProperty;
		}
	}

	public bool IsButtonFilterAvailable
	{
		get
		{
			return IsButtonFilterAvailableProperty.GetValue();
		}
		set
		{
			IsButtonFilterAvailableProperty.SetValue(value);
		}
	}

	private readonly BoolProperty privateIsButtonFilterDisabledProperty = new BoolProperty();
	public BoolProperty IsButtonFilterDisabledProperty
	{
		get
		{
			return privateIsButtonFilterDisabledProperty;
		}
	}

	public bool IsButtonFilterDisabled
	{
		get
		{
			return IsButtonFilterDisabledProperty.GetValue();
		}
		set
		{
			IsButtonFilterDisabledProperty.SetValue(value);
		}
	}

	private readonly Property<bool> privateIsButtonMarketAvailableProperty = new Property<bool>(false);
	public Property<bool> IsButtonMarketAvailableProperty
	{
		get
		{
			return privateIsButtonMarketAvailableProperty;
		}
	}

	public bool IsButtonMarketAvailable
	{
		get
		{
			return IsButtonMarketAvailableProperty.GetValue();
		}
		set
		{
			IsButtonMarketAvailableProperty.SetValue(value);
		}
	}

	private readonly Property<bool> privateIsButtonTeamChatAvailableProperty = new Property<bool>(false);
	public Property<bool> IsButtonTeamChatAvailableProperty
	{
		get
		{
			return privateIsButtonTeamChatAvailableProperty;
		}
	}

	public bool IsButtonTeamChatAvailable
	{
		get
		{
			return IsButtonTeamChatAvailableProperty.GetValue();
		}
		set
		{
			IsButtonTeamChatAvailableProperty.SetValue(value);
		}
	}

	private readonly Property<bool> _privateIsButtonHelpAvailableProperty = new Property<bool>(false);
	public Property<bool> IsButtonHelpAvailableProperty
	{
		get
		{
			return _privateIsButtonHelpAvailableProperty;
		}
	}

	public bool IsButtonHelpAvailable
	{
		get
		{
			return IsButtonHelpAvailableProperty.GetValue();
		}
		set
		{
			IsButtonHelpAvailableProperty.SetValue(value);
		}
	}

	private readonly Property<bool> _privateIsButtonPrizesAvailableProperty = new Property<bool>(false);
	public Property<bool> IsButtonPrizesAvailableProperty
	{
		get
		{
			return _privateIsButtonPrizesAvailableProperty;
		}
	}

	public bool IsButtonPrizesAvailable
	{
		get
		{
			return IsButtonPrizesAvailableProperty.GetValue();
		}
		set
		{
			IsButtonPrizesAvailableProperty.SetValue(value);
		}
	}

	private readonly Property<bool> privateIsButtonCartAvailableProperty = new Property<bool>(false);
	public Property<bool> IsButtonCartAvailableProperty
	{
		get
		{
			return privateIsButtonCartAvailableProperty;
		}
	}

	public bool IsButtonCartAvailable
	{
		get
		{
			return IsButtonCartAvailableProperty.GetValue();
		}
		set
		{
			IsButtonCartAvailableProperty.SetValue(value);
		}
	}

	private readonly Property<bool> privateIsButtonCancelAvailableProperty = new Property<bool>(false);
	public Property<bool> IsButtonCancelAvailableProperty
	{
		get
		{
			return privateIsButtonCancelAvailableProperty;
		}
	}

	public bool IsButtonCancelAvailable
	{
		get
		{
			return IsButtonCancelAvailableProperty.GetValue();
		}
		set
		{
			IsButtonCancelAvailableProperty.SetValue(value);
		}
	}

	private readonly Property<bool> privateIsButtonProfileAvailableProperty = new Property<bool>(false);
	public Property<bool> IsButtonProfileAvailableProperty
	{
		get
		{
			return privateIsButtonProfileAvailableProperty;
		}
	}

	public bool IsButtonProfileAvailable
	{
		get
		{
			return IsButtonProfileAvailableProperty.GetValue();
		}
		set
		{
			IsButtonProfileAvailableProperty.SetValue(value);
		}
	}

	/// <summary>
	/// SetButtons does not touch this flag; only UpdateCarPotentialRank changes it, so helpers that
	/// skip that call keep the previous screen's value.
	/// </summary>
	private readonly Property<bool> privateIsCarRankAvailableProperty = new Property<bool>(false);
	public Property<bool> IsCarRankAvailableProperty
	{
		get
		{
			return privateIsCarRankAvailableProperty;
		}
	}

	public bool IsCarRankAvailable
	{
		get
		{
			return IsCarRankAvailableProperty.GetValue();
		}
		set
		{
			IsCarRankAvailableProperty.SetValue(value);
		}
	}

	/// <summary>
	/// Stored inverted from the empty argument of UpdateFilterButton: empty true gives false here.
	/// </summary>
	private readonly Property<bool> privateMarketFilterIsNotEmptyProperty = new Property<bool>(false);
	public Property<bool> MarketFilterIsNotEmptyProperty
	{
		get
		{
			return privateMarketFilterIsNotEmptyProperty;
		}
	}

	public bool MarketFilterIsNotEmpty
	{
		get
		{
			return MarketFilterIsNotEmptyProperty.GetValue();
		}
		set
		{
			MarketFilterIsNotEmptyProperty.SetValue(value);
		}
	}

	/// <summary>
	/// This file never writes it; it keeps its false default unless other code sets it.
	/// </summary>
	private readonly Property<bool> privateEnableDisassembleBobleProperty = new Property<bool>(false);
	public Property<bool> EnableDisassembleBobleProperty
	{
		get
		{
			return privateEnableDisassembleBobleProperty;
		}
	}

	public bool EnableDisassembleBoble
	{
		get
		{
			return EnableDisassembleBobleProperty.GetValue();
		}
		set
		{
			EnableDisassembleBobleProperty.SetValue(value);
		}
	}

	/// <summary>
	/// False for a stock car; for a player's car it is true only when the server set potentialRank
	/// on the car.
	/// </summary>
	private readonly Property<bool> privateQuickInfoCPRAvailableProperty = new Property<bool>(false);
	public Property<bool> QuickInfoCPRAvailableProperty
	{
		get
		{
			return privateQuickInfoCPRAvailableProperty;
		}
	}

	public bool QuickInfoCPRAvailable
	{
		get
		{
			return QuickInfoCPRAvailableProperty.GetValue();
		}
		set
		{
			QuickInfoCPRAvailableProperty.SetValue(value);
		}
	}

	/// <summary>
	/// This file never writes it; the count comes from elsewhere.
	/// </summary>
	private readonly Property<int> privateTeamChatNewMessagesProperty = new Property<int>(0);
	public Property<int> TeamChatNewMessagesProperty
	{
		get
		{
			return privateTeamChatNewMessagesProperty;
		}
	}

	public int TeamChatNewMessages
	{
		get
		{
			return TeamChatNewMessagesProperty.GetValue();
		}
		set
		{
			TeamChatNewMessagesProperty.SetValue(value);
		}
	}

	/// <summary>
	/// Computed by UpdateSpecialOfferMark on each profile switch.
	/// </summary>
	private readonly Property<bool> privateIsPremiumOfferAvailableProperty = new Property<bool>(false);
	public Property<bool> IsPremiumOfferAvailableProperty
	{
		get
		{
			return privateIsPremiumOfferAvailableProperty;
		}
	}

	public bool IsPremiumOfferAvailable
	{
		get
		{
			return IsPremiumOfferAvailableProperty.GetValue();
		}
		set
		{
			IsPremiumOfferAvailableProperty.SetValue(value);
		}
	}

	/// <summary>
	/// Injection must come first, because the subscriptions and the profile check below read
	/// injected fields that are null before it.
	/// </summary>
	public NDataTopCarInfo()
    {
        DependencyInjector.InjectObject(this);

	    appEventDispatcher.OnProfileUpdate += OnProfileUpdate;
	    appEventDispatcher.OnProfileSwitched += OnProfileSwitched;

		// If a profile is already loaded, it is treated as a switch so funds, license class and
		// offer mark are set at once instead of waiting for the next event.
		if (settings.Profile != null)
		{
			OnProfileSwitched(settings.Profile);
		}
    }

    /// <summary>
    /// Reports true while the quick info panel is visible.
    /// </summary>
    public bool BlockHardwareBack
    {
        get
        {
            return QuickInfoVisibility;
        }
    }

    /// <summary>
    /// Removes both handlers the constructor added; without this the dispatcher keeps calling into
    /// this context and keeps it reachable.
    /// </summary>
    public void Cleanup()
    {
        appEventDispatcher.OnProfileUpdate -= OnProfileUpdate;
		appEventDispatcher.OnProfileSwitched -= OnProfileSwitched;
    }

	/// <summary>
	/// Unlike a profile switch, an update does not refresh the premium offer mark.
	/// </summary>
	private void OnProfileUpdate(Profile profile, EVTELIX.Network.Thrift.Model.Profile update)
	{
        // При обновлении профиля мы должны сами фильтровать обновившиеся поля.
		if (profile != null)
		{
			// Thrift only flags fields that the server actually sent. A field whose __isset flag
			// is clear falls back to the value already in the local profile, so a partial update
			// never zeroes a balance; without an update (the offline managers' changes) the local
			// profile is the whole of it.
			SetFunds(update != null && update.__isset.funds ? update.Funds : profile.Funds, update != null && update.__isset.premiumFunds ? update.PremiumFunds : profile.PremiumFunds);
			// The license class is always taken from the local profile, not from the update.
			LicenseCarClassLevel = profile.CarClassLevel;
		}
	}

	/// <summary>
	/// Dereferences profile directly; the constructor checks for null before calling, and the
	/// dispatcher is relied on to pass a profile.
	/// </summary>
	private void OnProfileSwitched(Profile profile)
	{
		SetFunds(profile.Funds, profile.PremiumFunds);
		LicenseCarClassLevel = profile.CarClassLevel;
		// No update is passed, so the mark comes from the customizable notification or from
		// offerManager.IsPremiumOfferActive.
		UpdateSpecialOfferMark(profile);
	}

	/// <summary>
	/// Sets the regular and premium balances together so both always come from the same profile
	/// event.
	/// </summary>
	private void SetFunds(int funds, int premiumFunds)
	{
		FundsProperty.SetValue(funds);
		FundsPremiumProperty.SetValue(premiumFunds);
	}

	/// <summary>
	/// This fills every car-related field from playerCar. It needs settings.Profile to be non-null,
	/// because the rank icon is read from it.
	/// </summary>
	/// <summary>
	/// A stock car, as the shop shows it: its class, name, brand and drive, with no upgrades.
	/// </summary>
	public void SetCar(EVTELIX.Cars.Car car)
	{
		// The stock-car overload leaves the race records, rank icon and potential-rank flags
		// untouched, so they keep whatever the last shown car set.
		CarClassIcon = car.CarClassTier.GetIconName();
		CarNameProperty.SetValue(car.ModelName);
		CarCustomNameProperty.SetValue(car.ModelName);
		var brandLogo = carAssetManager.GetBrandLogo(car.BrandName);
		if (brandLogo != null)
		{
			BrandTextureProperty.SetValue(brandLogo);
		}
		// A stock car has no upgrades, so the label always reads with 0/0 after the colon.
		CarUpgradesInstalledProperty.SetValue(Localization.Get("labelUpgradesInstalled") + ": 0/0");
		CarGearsCountProperty.SetValue(car.Details.Gears.Count);
		// For example, GEAR_AWD sets both drive flags to true, while GEAR_FWD sets only this one.
		CarForwardDriveActiveProperty.SetValue(car.Details.GearType == GearType.GEAR_4WD || car.Details.GearType == GearType.GEAR_AWD || car.Details.GearType == GearType.GEAR_FWD);
		CarBackwardDriveActiveProperty.SetValue(car.Details.GearType == GearType.GEAR_4WD || car.Details.GearType == GearType.GEAR_AWD || car.Details.GearType == GearType.GEAR_RWD);
		QuickInfoCPRAvailable = false;
	}

	/// <summary>
	/// Needs settings.Profile to be non-null, since SetUserRankIcon reads the rating from it.
	/// </summary>
	public void SetCar(PlayerCar playerCar)
	{
		CarClassIcon = playerCar.CarClassTier.GetIconName();
		CarNameProperty.SetValue(playerCar.ModelName);
		// An empty or null custom name falls back to the model name, so the field is never blank
		// while the car has a model name.
		CarCustomNameProperty.SetValue(!string.IsNullOrEmpty(playerCar.Name) ? playerCar.Name : playerCar.ModelName);

		var brandLogo = carAssetManager.GetBrandLogo(playerCar.BrandName);
		if (brandLogo != null)
		{
			BrandTextureProperty.SetValue(brandLogo);
		}

		// With 3 upgrades installed out of 12 possible, the label reads with 3/12 after the colon.
		var installed = playerCar.GetTotalInstalledUpgradesCount();
		var total = playerCar.GetTotalUpgradesCount();
		CarUpgradesInstalledProperty.SetValue(Localization.Get("labelUpgradesInstalled") + ": " + installed + "/" + total);

		CarGearsCountProperty.SetValue(playerCar.Details.Gears.Count);
		CarForwardDriveActiveProperty.SetValue(playerCar.Details.GearType == GearType.GEAR_4WD || playerCar.Details.GearType == GearType.GEAR_AWD || playerCar.Details.GearType == GearType.GEAR_FWD);
		CarBackwardDriveActiveProperty.SetValue(playerCar.Details.GearType == GearType.GEAR_4WD || playerCar.Details.GearType == GearType.GEAR_AWD || playerCar.Details.GearType == GearType.GEAR_RWD);

		// Each of the four distances (1/8, 1/4, 1/2 and 1) pairs the car's record with the
		// matching Stats slot.
		testDriverManager.UpdateRecords(playerCar.GetRecord(Distance.DISTANCE_1_8), Stats.Record_1_8);
		testDriverManager.UpdateRecords(playerCar.GetRecord(Distance.DISTANCE_1_4), Stats.Record_1_4);
		testDriverManager.UpdateRecords(playerCar.GetRecord(Distance.DISTANCE_1_2), Stats.Record_1_2);
		testDriverManager.UpdateRecords(playerCar.GetRecord(Distance.DISTANCE_1), Stats.Record_1);

		SetUserRankIcon(playerCar);
		// The potential-rank flag follows whether the server sent that field for this car.
		QuickInfoCPRAvailable = playerCar.ThriftPlayerCar.__isset.potentialRank;
	}

	/// <summary>
	/// Looks up the league rating the profile gives for this car and keeps only its icon name.
	/// </summary>
	private void SetUserRankIcon(PlayerCar car)
    {
        LeagueLevelRating rating = settings.Profile.GetRating(car);
        UserRankIcon = rating.IconName;
    }

	/// <summary>
	/// Starts false, then checks in order of priority: an active customizable offer notification
	/// wins outright; next, a server update that carries special offers is scanned; otherwise
	/// offerManager decides. Callers in this file pass no update.
	/// </summary>
	public void UpdateSpecialOfferMark(Profile profile, EVTELIX.Network.Thrift.Model.Profile update = null)
    {
        IsPremiumOfferAvailable = false;
        //Customizable offer marked as special offer
        if (offerManager.IsCustomizableOfferNotificationActive())
        {
            IsPremiumOfferAvailable = true;
            return;
        }

        // Only an update that actually carries specialOffers is scanned, so a partial update
        // without them falls to offerManager.
        if(update != null && update.__isset.specialOffers )
        {
            IsPremiumOfferAvailable = false;
            foreach(var offer in update.SpecialOffers)
            {
                // Offers of other types are ignored; the first premium offer that has premiumOffer
                // set and has not expired turns the mark on and ends the scan.
                if(offer.Type == SpecialOfferType.OFFER_PREMIUM)
                {
                    var isNotPremium = !offer.__isset.premiumOffer;
                    // Expiry is inclusive: with server time 1000 in Unix seconds and
                    // ExpirationTime 1000, the offer counts as expired and is skipped.
                    var isExpired = DateUtils.ToUnixTimestamp(settings.CurrentServerTime) >= offer.ExpirationTime;
                    if (isNotPremium || isExpired) 
                    { 
                        continue; 
                    }
                    IsPremiumOfferAvailable = true;
                    break;
                }
            }
        }
        else
        {
            IsPremiumOfferAvailable = offerManager.IsPremiumOfferActive();
        }
    }

	/// <summary>
	/// Every argument defaults to false, so SetButtons() with no arguments hides them all. Back and
	/// filter are hidden, while the market button is always made available again. Their disabled
	/// states are kept. Each of the three Update calls and the last line refresh the screen, so one
	/// call refreshes it four times.
	/// </summary>
	private void SetButtons(bool buttonCart = false, bool buttonGarage = false, bool buttonProfile = false, bool buttonPause = false, bool buttonCancel = false, bool buttonTeamChat = false, bool buttonTeamEventsHelp = false, bool buttonPrizes = false, bool buttonDisassembly = false)
    {
        UpdateBackButton(false);
        UpdateFilterButton(false);
        UpdatePremiumShopButton(true, null);

        IsButtonCartAvailable = buttonCart;
        IsButtonGarageAvailable = buttonGarage;
        IsButtonProfileAvailable = buttonProfile;
        IsButtonPauseAvailable = buttonPause;
        IsButtonCancelAvailable = buttonCancel;
        IsButtonTeamChatAvailable = buttonTeamChat;
        IsButtonHelpAvailable = buttonTeamEventsHelp;
		IsButtonPrizesAvailable = buttonPrizes;
        IsButtonDissasemblyAvailable = buttonDisassembly;
        UpdateButtonsInScreen();
    }

    /// <summary>
    /// For this and the other Update helpers, a null argument keeps the current value, and only a
    /// non-null argument overwrites it.
    /// </summary>
    private void UpdatePremiumShopButton(bool? available, bool? disabled)
    {
        IsButtonMarketAvailable = available == null ? IsButtonMarketAvailable : available.Value;
        IsButtonMarketDisabled = disabled == null ? IsButtonMarketDisabled : disabled.Value;
        UpdateButtonsInScreen();
    }

    private void UpdateBackButton(bool? available, bool? disabled = null)
    {
        IsButtonBackAvailable = available == null ? IsButtonBackAvailable : available.Value;
        IsButtonBackDisabled = disabled == null ? IsButtonBackDisabled : disabled.Value;
        UpdateButtonsInScreen();
    }

    private void UpdateFilterButton(bool? available, bool? disabled = null, bool? empty = null)
    {
        IsButtonFilterAvailable = available == null ? IsButtonFilterAvailable : available.Value;
        IsButtonFilterDisabled = disabled == null ? IsButtonFilterDisabled : disabled.Value;
        // Inverted on purpose: a caller says whether the filter is empty, and the flag stores the
        // opposite.
        MarketFilterIsNotEmpty = empty == null ? MarketFilterIsNotEmpty : !empty.Value;

        UpdateButtonsInScreen();
    }

    private void UpdateCarPotentialRank(bool? available)
    {
        IsCarRankAvailable = available == null ? IsCarRankAvailable : available.Value;
        UpdateButtonsInScreen();
    }

    private void UpdateCartButton(bool? available)
    {
        IsButtonCartAvailable = available == null ? IsButtonCartAvailable : available.Value;
        UpdateButtonsInScreen();
    }

    /// <summary>
    /// Does nothing when GetScreen returns no screen; otherwise it closes the car info panel before
    /// the buttons are refreshed.
    /// </summary>
    private void UpdateButtonsInScreen()
    {
        var topInfo = uiManager.GetScreen<VMTopCarInfo>();
        if (topInfo != null)
        {
            topInfo.CloseCarInfo();
            topInfo.UpdateButtons();
        }
    }

	#region STATIC Methods

	/// <summary>
	/// Each static helper works on the single context held by N2ORootContext and returns it so
	/// callers can go on setting values. This one hides every button.
	/// </summary>
	public static NDataTopCarInfo SetButtonsNone()
	{
		var context = N2ORootContext.GetContext<NDataTopCarInfo>();
		context.SetButtons();
		return context;
	}

	/// <summary>
	/// Shows only back; a null disabled argument keeps back's previous disabled state, and the
	/// potential-rank flag is hidden.
	/// </summary>
	public static NDataTopCarInfo SetButtonsJustBack(bool? disabled = null)
	{
		var context = N2ORootContext.GetContext<NDataTopCarInfo>();
		context.SetButtons();
		context.UpdateBackButton(true, disabled);
		context.UpdateCarPotentialRank(false);
		return context;
	}

    /// <summary>
    /// Back plus filter; empty defaults to true, which clears MarketFilterIsNotEmpty. The filter's
    /// disabled state is kept.
    /// </summary>
    public static NDataTopCarInfo SetButtonsInventory(bool empty = true)
	{
		var context = N2ORootContext.GetContext<NDataTopCarInfo>();
		context.SetButtons();
		context.UpdateBackButton(true);
		context.UpdateFilterButton(true, null, empty);
		context.UpdateCarPotentialRank(false);
		return context;
	}

    /// <summary>
    /// Offers disassembly only when the player owns more than one car, has a mechanic, has that
    /// mechanic unlocked and is not already showing the mechanic's result. For example, with one
    /// car, or with the result already showing, no disassembly button appears.
    /// </summary>
    public static NDataTopCarInfo SetButtonsCarsList(bool isMechanicResultShowed)
    {
        var context = N2ORootContext.GetContext<NDataTopCarInfo>();
        Settings settings = DependencyInjector.Resolve<Settings>();
        // The Profile property is read without a null check, so a profile must already be loaded.
        CrewMember mechanic = settings.Profile.GetCrewMember(CrewSpeciality.MECHANIC);
        
        if (settings.Profile.PlayerCars.Count > 1
            && mechanic != null
            && settings.Profile.Locks.IsCrewMemberUnlocked(mechanic)
            && !isMechanicResultShowed)
        {
            context.SetButtons(buttonDisassembly: true);
        }
        else
        {
            context.SetButtons();
        }
        // Back is shown in both branches; the potential-rank flag is left as the previous screen
        // set it.
        context.UpdateBackButton(true);
		return context;
    }

	/// <summary>
	/// Back is shown and explicitly enabled, and the potential-rank flag is turned on for this
	/// screen.
	/// </summary>
	public static NDataTopCarInfo SetButtonsUpgrades()
	{
		var context = N2ORootContext.GetContext<NDataTopCarInfo>();
		context.SetButtons();
		context.UpdateBackButton(true, false);
		context.UpdateCarPotentialRank(true);
		return context;
	}

    /// <summary>
    /// No back button here: only profile and pause are shown, and the potential-rank flag is
    /// hidden.
    /// </summary>
    public static NDataTopCarInfo SetButtonsGarage()
    {
        var context = N2ORootContext.GetContext<NDataTopCarInfo>();
        context.SetButtons(buttonProfile: true, buttonPause: true);
        context.UpdateCarPotentialRank(false);

        return context;
    }

	/// <summary>
	/// Shows back and filter the same way SetButtonsLeadboard does, and leaves the potential-rank
	/// flag unchanged.
	/// </summary>
	public static NDataTopCarInfo SetButtonsShop(bool empty = true)
	{
		var context = N2ORootContext.GetContext<NDataTopCarInfo>();
		context.SetButtons();
		context.UpdateBackButton(true);
		context.UpdateFilterButton(true, null, empty);
		return context;
	}

	public static NDataTopCarInfo SetButtonsLeadboard(bool empty = true)
	{
		var context = N2ORootContext.GetContext<NDataTopCarInfo>();
		context.SetButtons();
		context.UpdateBackButton(true);
		context.UpdateFilterButton(true, null, empty);
		return context;
	}

	/// <summary>
	/// Garage is always shown; team chat only when the profile is a team member or leader.
	/// </summary>
	public static NDataTopCarInfo SetButtonsMap()
	{
		var context = N2ORootContext.GetContext<NDataTopCarInfo>();
		var settings = DependencyInjector.Resolve<Settings>();
		context.SetButtons(buttonGarage: true, buttonTeamChat: settings.Profile.IsTeamMember || settings.Profile.IsTeamLeader);
		return context;
	}

	/// <summary>
	/// Team chat follows team membership as on the map, with back added.
	/// </summary>
	public static NDataTopCarInfo SetButtonsTeam()
	{
		var context = N2ORootContext.GetContext<NDataTopCarInfo>();
		var settings = DependencyInjector.Resolve<Settings>();
		context.SetButtons(buttonTeamChat: settings.Profile.IsTeamMember || settings.Profile.IsTeamLeader);
		context.UpdateBackButton(true);
		context.IsButtonTeamChatAvailable = settings.Profile.IsTeamMember || settings.Profile.IsTeamLeader;
		return context;
	}

	/// <summary>
	/// Back together with the team events help button.
	/// </summary>
	public static NDataTopCarInfo SetButtonsBackAndHelp()
	{
		var context = N2ORootContext.GetContext<NDataTopCarInfo>();
		context.SetButtons(buttonTeamEventsHelp: true);
		context.UpdateBackButton(true);
		return context;
	}

	/// <summary>
	/// Back together with the prizes button.
	/// </summary>
	public static NDataTopCarInfo SetButtonsBackAndPrizes()
	{
		var context = N2ORootContext.GetContext<NDataTopCarInfo>();
		context.SetButtons(buttonPrizes: true);
		context.UpdateBackButton(true);
		return context;
	}

    /// <summary>
    /// Changes only the market button, with no reset of the other flags; null keeps the current
    /// value.
    /// </summary>
    public static NDataTopCarInfo SetPremiumShopButton(bool? available, bool? disabled)
    {
        NDataTopCarInfo context = N2ORootContext.GetContext<NDataTopCarInfo>();
        context.UpdatePremiumShopButton(available, disabled);
        return context;
    }

	/// <summary>
	/// Changes only the back button; null for either argument keeps that value.
	/// </summary>
	public static NDataTopCarInfo SetBackButton(bool? available, bool? disabled)
	{
		NDataTopCarInfo context = N2ORootContext.GetContext<NDataTopCarInfo>();
		context.UpdateBackButton(available, disabled);
		return context;
	}

	/// <summary>
	/// Changes only the filter; empty is stored inverted in MarketFilterIsNotEmpty.
	/// </summary>
	public static NDataTopCarInfo SetFilterButton(bool? available, bool? disabled, bool? empty)
	{
		NDataTopCarInfo context = N2ORootContext.GetContext<NDataTopCarInfo>();
		context.UpdateFilterButton(available, disabled, empty);
		return context;
	}

	/// <summary>
	/// Changes only the potential-rank flag; null keeps it as it is.
	/// </summary>
	public static NDataTopCarInfo SetCarPotentialRank(bool? available)
	{
        NDataTopCarInfo context = N2ORootContext.GetContext<NDataTopCarInfo>();
        context.UpdateCarPotentialRank(available);
        return context;
	}

	/// <summary>
	/// Changes only the cart button; null keeps its current state.
	/// </summary>
	public static NDataTopCarInfo SetCartButton(bool? available)
	{
        NDataTopCarInfo context = N2ORootContext.GetContext<NDataTopCarInfo>();
        context.UpdateCartButton(available);
        return context;
	}

 #endregion
}
