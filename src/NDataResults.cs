/*
 * Holds the state of a race results screen in EZData Property and VariableContext wrappers, and
 * forwards two button presses as events. The constructor injects dependencies, then subscribes to
 * the dispatcher's before-update and after-update profile events. OnBeforeProfileUpdate saves the
 * current car's rating in a field that OnProfileUpdate compares with the rating after the update,
 * to set the league promotion flag, title and colour; the field is cleared after each update. A
 * few setters are chained: the engine flags decide Upgradable, which in turn decides
 * SharingAvailable. Cleanup has to be called to detach the dispatcher handlers.
 */
using System;
using System.Collections.Generic;
using EZData;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// Derives from the EZData Context and implements ICleanable; whoever creates it is expected to
/// call Cleanup, because the constructor leaves handlers on a shared dispatcher that outlive any
/// reference the owner holds.
/// </summary>
public class NDataResults : Context, ICleanable
{
	// injection

	[Inject]
	private EVTELIX.Settings settings;
	
	/// <summary>
	/// Used in the constructor and in Cleanup; the removals in Cleanup only match the additions
	/// because both touch this same injected instance.
	/// </summary>
	[Inject]
	private ApplicationEventDispatcher applicationEventDispatcher;
	
	/// <summary>
	/// Read by the Upgradable setter to decide SharingAvailable, so that setter only works once
	/// injection has filled this field.
	/// </summary>
	[Inject]
	private SystemTools systemTools;

	// events
	
	public event Action OnOpponentCarLike;
	/// <summary>
	/// Neither event carries data; in this class they are raised only through
	/// OnOpponentCarLikePressed and OnOpponentProfilePressed, since outside code can only add or
	/// remove handlers.
	/// </summary>
	public event Action OnOpponentProfile;

	// The current car's rating as it was before the profile took the update that OnProfileUpdate
	// then hears; null when no BeforeProfileUpdate came for that update.
	private LeagueLevelRating ratingBeforeUpdate;

	// ctors

	public NDataResults()
	{
		// Injection has to come first: the two subscriptions below dereference
		// applicationEventDispatcher, which is null until this call fills it, and would throw a
		// NullReferenceException otherwise. The Property fields are created by their initializers
		// before this body runs, so they already exist here.
		DependencyInjector.InjectObject(this);
		// These subscriptions keep the instance reachable from the dispatcher. They must be paired
		// with Cleanup, or profile updates keep arriving here after the results screen is gone.
		applicationEventDispatcher.BeforeProfileUpdate += this.OnBeforeProfileUpdate;
		// A promotion is only detected when BeforeProfileUpdate is raised ahead of OnProfileUpdate
		// for the same update, since the first handler stores the rating that the second compares
		// against.
		applicationEventDispatcher.OnProfileUpdate += this.OnProfileUpdate;
	}	

	// Public methods

	public void Cleanup()
	{
		// This removes the handlers added in the constructor. Removing a handler that is not
		// attached does nothing, so a second call is harmless.
		applicationEventDispatcher.BeforeProfileUpdate -= this.OnBeforeProfileUpdate;
		applicationEventDispatcher.OnProfileUpdate -= this.OnProfileUpdate;
	}

	// Private methods

	private void OnBeforeProfileUpdate(EVTELIX.Profile profile, EVTELIX.Network.Thrift.Model.Profile update)
	{
		// The profile has not taken the update yet, so this is the rating before it.
		EVTELIX.PlayerCars.PlayerCar currentCar = profile.PlayerCars.CurrentCar;
		// With no current car null is stored, which makes OnProfileUpdate fall back to the rating
		// after the update and find no promotion.
		ratingBeforeUpdate = currentCar != null ? profile.GetRating(currentCar) : null;
	}

	/// <summary>
	/// Runs after the profile has taken the update. It only writes LeaguePromoted, LeagueTitle and
	/// LeagueColor, and only when the update carried car ratings and the current car's league
	/// changed; on every normal return it ends by clearing the rating saved by
	/// OnBeforeProfileUpdate.
	/// </summary>
	private void OnProfileUpdate(EVTELIX.Profile profile, EVTELIX.Network.Thrift.Model.Profile update)
	{
		// Thrift marks in __isset which fields the update actually carried, so an update that did
		// not include player car ratings is skipped; a null update is skipped the same way.
		if (update != null && update.__isset.playerCarRatings)
		{
			// see if the player leveled up in their current league

			EVTELIX.PlayerCars.PlayerCar currentCar = profile.PlayerCars.CurrentCar;
			
			// Without a current car there is no rating to look up, so no promotion is checked.
			if (currentCar != null)
			{
				// The profile has taken the update by now; without a rating from before it, both are
				// the same and nothing counts as a promotion.
				LeagueLevelRating previousRating = ratingBeforeUpdate ?? profile.GetRating(currentCar);
				LeagueLevelRating newRating = profile.GetRating(currentCar);

				// All three tests must hold: the rating value differs, the two ratings are not
				// equal as objects, and the league differs. For example, a rating that moves but
				// stays in the same league leaves the flag alone, while the same move ending in
				// another league sets it. The tests are plain inequality, so the direction of the
				// change is not checked.
				if (previousRating.Rating != newRating.Rating && !previousRating.Equals(newRating) && !previousRating.PlayerLeague.Equals(newRating.PlayerLeague))
				{
					// Nothing in this class sets LeaguePromoted back to false, so once one update
					// sets it, it stays true for the life of this instance.
					LeaguePromoted = true;
					
					// The localization key is built from the league enum name: if ToTitleCase
					// turns SILVER into Silver, the key becomes labelSilverDivision, and every
					// league value goes through that same shape.
					string leagueName = newRating.PlayerLeague.ToString().ToTitleCase();
				   	LeagueTitle = ("label" + leagueName + "Division").Localize();
					
				   	// Each channel is written on a 0 to 255 scale and divided by 255 because
				   	// Unity's Color takes values from 0 to 1; for example 144 / 255 is about
				   	// 0.565. A league outside these five cases leaves LeagueColor at whatever it
				   	// held before.
				   	if (newRating.PlayerLeague == PlayerLeague.BRONZE)
				  		LeagueColor = new Color(255.0f / 255.0f, 144.0f / 255.0f, 15.0f / 255.0f); // Bronze
				   	else if (newRating.PlayerLeague == PlayerLeague.SILVER)
				   		LeagueColor = new Color(219.0f / 255.0f, 219.0f / 255.0f, 219.0f / 255.0f); // Silver
				   	else if (newRating.PlayerLeague == PlayerLeague.GOLD)
				   		LeagueColor = new Color(255.0f / 255.0f, 207.0f / 255.0f, 99.0f / 255.0f); // Gold
				   	else if (newRating.PlayerLeague == PlayerLeague.DIAMOND)
				  		LeagueColor = new Color(106.0f / 255.0f, 139.0f / 255.0f, 251.0f / 255.0f); // Diamond
				  	else if (newRating.PlayerLeague == PlayerLeague.BLACK)
				   		LeagueColor = new Color(161.0f / 255.0f, 117.0f / 255.0f, 188.0f / 255.0f); // Black
				}
			}
		}
		// Clearing here stops a later update that arrives without its own BeforeProfileUpdate from
		// being compared against a stale rating from an earlier one.
		ratingBeforeUpdate = null;
	}
	
	// Event Dispatchers
	
	public void OnOpponentCarLikePressed()
	{
		// Raising an event with no handlers would throw a NullReferenceException, so the null
		// check guards the call when nothing has subscribed.
		if (OnOpponentCarLike != null)
			OnOpponentCarLike();
	}
	
	public void OnOpponentProfilePressed()
	{
		// Same guard as OnOpponentCarLikePressed, for the profile event.
		if (OnOpponentProfile != null)
			OnOpponentProfile();
	}

    // Generated properties

    private readonly Property<bool> privatePhotofinishAvailableProperty = new Property<bool>();

    /// <summary>
    /// Every value below follows one pattern: a readonly Property field created once, a getter that
    /// returns that Property object itself so other code can reach it directly, and a plain-typed
    /// property that reads and writes through GetValue and SetValue. Because the field is readonly
    /// the Property object never changes; only the value inside it does.
    /// </summary>
    public Property<bool> PhotofinishAvailableProperty
    {
        get { return privatePhotofinishAvailableProperty; }
    }

    /// <summary>
    /// Reads and writes go through the Property, so a value set on PhotofinishAvailableProperty
    /// directly is the same one this returns.
    /// </summary>
    public bool PhotofinishAvailable
    {
        get { return PhotofinishAvailableProperty.GetValue(); }
        set { PhotofinishAvailableProperty.SetValue(value); }
    }

    /// <summary>
    /// CarClassTierSet is a separate flag; nothing in this class changes it when CarClassTier is
    /// assigned, so callers keep the two in step.
    /// </summary>
    private readonly Property<bool> privateCarClassTierSetProperty = new Property<bool>();

    public Property<bool> CarClassTierSetProperty
    {
        get { return privateCarClassTierSetProperty; }
    }

    public bool CarClassTierSet
    {
        get { return CarClassTierSetProperty.GetValue(); }
        set { CarClassTierSetProperty.SetValue(value); }
    }

    private readonly Property<bool> privatePrepareScreenshotProperty = new Property<bool>();

    public Property<bool> PrepareScreenshotProperty
    {
        get { return privatePrepareScreenshotProperty; }
    }

    public bool PrepareScreenshot
    {
        get { return PrepareScreenshotProperty.GetValue(); }
        set { PrepareScreenshotProperty.SetValue(value); }
    }

    private readonly Property<string> privateScreenshotTextProperty = new Property<string>();

    public Property<string> ScreenshotTextProperty
    {
        get { return privateScreenshotTextProperty; }
    }

    public string ScreenshotText
    {
        get { return ScreenshotTextProperty.GetValue(); }
        set { ScreenshotTextProperty.SetValue(value); }
    }

    private readonly Property<string> privateScreenshotText2Property = new Property<string>();

    public Property<string> ScreenshotText2Property
    {
        get { return privateScreenshotText2Property; }
    }

    public string ScreenshotText2
    {
        get { return ScreenshotText2Property.GetValue(); }
        set { ScreenshotText2Property.SetValue(value); }
    }

    /// <summary>
    /// Some fields pass an explicit starting value such as false, string.Empty or null; those built
    /// with no argument start with whatever the Property default constructor gives.
    /// </summary>
    private readonly Property<bool> privateShowHintsProperty = new Property<bool>(false);

    public Property<bool> ShowHintsProperty
    {
        get { return privateShowHintsProperty; }
    }

    public bool ShowHints
    {
        get { return ShowHintsProperty.GetValue(); }
        set { ShowHintsProperty.SetValue(value); }
    }

    private readonly Property<bool> privateWinnerProperty = new Property<bool>(false);

    public Property<bool> WinnerProperty
    {
        get { return privateWinnerProperty; }
    }

    public bool Winner
    {
        get { return WinnerProperty.GetValue(); }
        set { WinnerProperty.SetValue(value); }
    }

    /// <summary>
    /// Starts as string.Empty, so readers get an empty string before anything is assigned;
    /// DistanceString starts the same way.
    /// </summary>
    private readonly Property<string> privateStateStringProperty = new Property<string>(string.Empty);

    public Property<string> StateStringProperty
    {
        get { return privateStateStringProperty; }
    }

    public string StateString
    {
        get { return StateStringProperty.GetValue(); }
        set { StateStringProperty.SetValue(value); }
    }

    /// <summary>
    /// Starts null, so anything reading RaceDetails before it is assigned has to handle null.
    /// </summary>
    private readonly Property<RaceDetails> privateRaceDetailsProperty = new Property<RaceDetails>(null);

    public Property<RaceDetails> RaceDetailsProperty
    {
        get { return privateRaceDetailsProperty; }
    }

    public RaceDetails RaceDetails
    {
        get { return RaceDetailsProperty.GetValue(); }
        set { RaceDetailsProperty.SetValue(value); }
    }

    private readonly Property<CarClassTier> privateCarClassTierProperty = new Property<CarClassTier>();

    public Property<CarClassTier> CarClassTierProperty
    {
        get { return privateCarClassTierProperty; }
    }

    public CarClassTier CarClassTier
    {
        get { return CarClassTierProperty.GetValue(); }
        set { CarClassTierProperty.SetValue(value); }
    }

    private readonly Property<string> privateDistanceStringProperty = new Property<string>(string.Empty);

    public Property<string> DistanceStringProperty
    {
        get { return privateDistanceStringProperty; }
    }

    public string DistanceString
    {
        get { return DistanceStringProperty.GetValue(); }
        set { DistanceStringProperty.SetValue(value); }
    }

    private readonly Property<bool> privateEngineBlownProperty = new Property<bool>(false);

    public Property<bool> EngineBlownProperty
    {
        get { return privateEngineBlownProperty; }
    }

    public bool EngineBlown
    {
        get { return EngineBlownProperty.GetValue(); }
        // Setting EngineBlown also recomputes Upgradable from both engine flags, reading
        // EngineStalled from its own Property. For example, EngineBlown = true gives Upgradable =
        // false whatever EngineStalled holds, and EngineBlown = false with EngineStalled false
        // gives Upgradable = true.
        set { EngineBlownProperty.SetValue(value); Upgradable = !EngineBlown && !EngineStalled; }
    }

    private readonly Property<bool> privateEngineStalledProperty = new Property<bool>(false);

    public Property<bool> EngineStalledProperty
    {
        get { return privateEngineStalledProperty; }
    }

    public bool EngineStalled
    {
        get { return EngineStalledProperty.GetValue(); }
        // Mirrors the EngineBlown setter; since each setter reads the other flag's stored value,
        // setting both in either order ends with Upgradable equal to !EngineBlown &&
        // !EngineStalled.
        set { EngineStalledProperty.SetValue(value); Upgradable = !EngineBlown && !EngineStalled; }
    }

    /// <summary>
    /// Starts true, which agrees with both engine flags starting false, even though no setter has
    /// run yet.
    /// </summary>
    private readonly Property<bool> privateUpgradableProperty = new Property<bool>(true);

    public Property<bool> UpgradableProperty
    {
        get { return privateUpgradableProperty; }
    }

    public bool Upgradable
    {
        get { return UpgradableProperty.GetValue(); }
        // Each assignment to Upgradable also overwrites SharingAvailable, which becomes true only
        // when Upgradable is true and systemTools.IsFacebookSharingEnabled returns true. Through
        // this chain a blown or stalled engine always turns sharing off.
        set { UpgradableProperty.SetValue(value); SharingAvailable = value && systemTools.IsFacebookSharingEnabled(); }
    }

    /// <summary>
    /// Starts true without consulting systemTools; it reflects IsFacebookSharingEnabled only after
    /// Upgradable has been assigned once.
    /// </summary>
    private readonly Property<bool> privateSharingAvailableProperty = new Property<bool>(true);

    public Property<bool> SharingAvailableProperty
    {
        get { return privateSharingAvailableProperty; }
    }

    public bool SharingAvailable
    {
        get { return SharingAvailableProperty.GetValue(); }
        // A direct assignment here holds only until the next write to Upgradable, EngineBlown or
        // EngineStalled, each of which recomputes it.
        set { SharingAvailableProperty.SetValue(value); }
    }

    private readonly Property<float> privateOldRecordProperty = new Property<float>(0f);

    public Property<float> OldRecordProperty
    {
        get { return privateOldRecordProperty; }
    }

    public float OldRecord
    {
        get { return OldRecordProperty.GetValue(); }
        set { OldRecordProperty.SetValue(value); }
    }

    /// <summary>
    /// NewRecord and OldRecord are independent; this class does not derive one from the other.
    /// </summary>
    private readonly Property<bool> privateNewRecordProperty = new Property<bool>(false);

    public Property<bool> NewRecordProperty
    {
        get { return privateNewRecordProperty; }
    }

    public bool NewRecord
    {
        get { return NewRecordProperty.GetValue(); }
        set { NewRecordProperty.SetValue(value); }
    }

    /// <summary>
    /// IsResults and IsStats both start false and are set independently; nothing here keeps them
    /// exclusive.
    /// </summary>
    private readonly Property<bool> privateIsResultsProperty = new Property<bool>(false);

    public Property<bool> IsResultsProperty
    {
        get { return privateIsResultsProperty; }
    }

    public bool IsResults
    {
        get { return IsResultsProperty.GetValue(); }
        set { IsResultsProperty.SetValue(value); }
    }

    private readonly Property<bool> privateIsStatsProperty = new Property<bool>(false);

    public Property<bool> IsStatsProperty
    {
        get { return privateIsStatsProperty; }
    }

    public bool IsStats
    {
        get { return IsStatsProperty.GetValue(); }
        set { IsStatsProperty.SetValue(value); }
    }

    private readonly Property<bool> privateTestDriveProperty = new Property<bool>(false);

    public Property<bool> TestDriveProperty
    {
        get { return privateTestDriveProperty; }
    }

    public bool TestDrive
    {
        get { return TestDriveProperty.GetValue(); }
        set { TestDriveProperty.SetValue(value); }
    }

    /// <summary>
    /// A VariableContext wraps a nested data object created once at field initialization. The
    /// Maintenance accessor only reads, so its members are changed in place on the returned object.
    /// </summary>
    private readonly VariableContext<NDataMaintenanceProperties> privateMaintenanceProperty = new VariableContext<NDataMaintenanceProperties>(new NDataMaintenanceProperties());

    public VariableContext<NDataMaintenanceProperties> MaintenanceProperty
    {
        get { return privateMaintenanceProperty; }
    }

    public NDataMaintenanceProperties Maintenance
    {
        get { return MaintenanceProperty.Value; }
    }

    private readonly VariableContext<NDataDriverProperties> privatePlayerDataProperty = new VariableContext<NDataDriverProperties>(new NDataDriverProperties());

    public VariableContext<NDataDriverProperties> PlayerDataProperty
    {
        get { return privatePlayerDataProperty; }
    }

    public NDataDriverProperties PlayerData
    {
        get { return PlayerDataProperty.Value; }
    }

    /// <summary>
    /// Same type as PlayerData but its own instance, created separately, so player and opponent
    /// values start in separate storage.
    /// </summary>
    private readonly VariableContext<NDataDriverProperties> privateOpponentDataProperty = new VariableContext<NDataDriverProperties>(new NDataDriverProperties());

    public VariableContext<NDataDriverProperties> OpponentDataProperty
    {
        get { return privateOpponentDataProperty; }
    }

    public NDataDriverProperties OpponentData
    {
        get { return OpponentDataProperty.Value; }
    }

    /// <summary>
    /// Winner, WonSomething and WonRC are independent flags; no setter here ties one to another.
    /// </summary>
    private readonly Property<bool> privateWonSomethingProperty = new Property<bool>(false);

    public Property<bool> WonSomethingProperty
    {
        get { return privateWonSomethingProperty; }
    }

    public bool WonSomething
    {
        get { return WonSomethingProperty.GetValue(); }
        set { WonSomethingProperty.SetValue(value); }
    }

    private readonly Property<bool> privateWonRCProperty = new Property<bool>(false);

    public Property<bool> WonRCProperty
    {
        get { return privateWonRCProperty; }
    }

    public bool WonRC
    {
        get { return WonRCProperty.GetValue(); }
        set { WonRCProperty.SetValue(value); }
    }

    private readonly Property<string> privateRCPointsProperty = new Property<string>();

    public Property<string> RCPointsProperty
    {
        get { return privateRCPointsProperty; }
    }

    public string RCPoints
    {
        get { return RCPointsProperty.GetValue(); }
        set { RCPointsProperty.SetValue(value); }
    }

    /// <summary>
    /// The money values are held as strings, so this class stores display text and does no
    /// arithmetic on amounts; MoneyTotal is likewise assigned from outside rather than summed here.
    /// </summary>
    private readonly Property<string> privateMoneyRacePrizeLabelProperty = new Property<string>();

    public Property<string> MoneyRacePrizeLabelProperty
    {
        get { return privateMoneyRacePrizeLabelProperty; }
    }

    public string MoneyRacePrizeLabel
    {
        get { return MoneyRacePrizeLabelProperty.GetValue(); }
        set { MoneyRacePrizeLabelProperty.SetValue(value); }
    }

    private readonly Property<string> privateMoneyRacePrizeProperty = new Property<string>();

    public Property<string> MoneyRacePrizeProperty
    {
        get { return privateMoneyRacePrizeProperty; }
    }

    public string MoneyRacePrize
    {
        get { return MoneyRacePrizeProperty.GetValue(); }
        set { MoneyRacePrizeProperty.SetValue(value); }
    }

    private readonly Property<string> privateMoneySkillPrizeProperty = new Property<string>();

    public Property<string> MoneySkillPrizeProperty
    {
        get { return privateMoneySkillPrizeProperty; }
    }

    public string MoneySkillPrize
    {
        get { return MoneySkillPrizeProperty.GetValue(); }
        set { MoneySkillPrizeProperty.SetValue(value); }
    }

    private readonly Property<bool> privateHaveSkillPrizeProperty = new Property<bool>(false);

    public Property<bool> HaveSkillPrizeProperty
    {
        get { return privateHaveSkillPrizeProperty; }
    }

    public bool HaveSkillPrize
    {
        get { return HaveSkillPrizeProperty.GetValue(); }
        set { HaveSkillPrizeProperty.SetValue(value); }
    }

    private readonly Property<string> privateMoneyTeamBonusProperty = new Property<string>();

    public Property<string> MoneyTeamBonusProperty
    {
        get { return privateMoneyTeamBonusProperty; }
    }

    public string MoneyTeamBonus
    {
        get { return MoneyTeamBonusProperty.GetValue(); }
        set { MoneyTeamBonusProperty.SetValue(value); }
    }

    /// <summary>
    /// HaveTeamBonus starts true, unlike the other Have flags in this class, which start false.
    /// </summary>
    private readonly Property<bool> privateHaveTeamBonusProperty = new Property<bool>(true);

    public Property<bool> HaveTeamBonusProperty
    {
        get { return privateHaveTeamBonusProperty; }
    }

    public bool HaveTeamBonus
    {
        get { return HaveTeamBonusProperty.GetValue(); }
        set { HaveTeamBonusProperty.SetValue(value); }
    }

    private readonly Property<string> privateMoneyMaintenanceProperty = new Property<string>();

    public Property<string> MoneyMaintenanceProperty
    {
        get { return privateMoneyMaintenanceProperty; }
    }

    public string MoneyMaintenance
    {
        get { return MoneyMaintenanceProperty.GetValue(); }
        set { MoneyMaintenanceProperty.SetValue(value); }
    }

    private readonly Property<bool> privateHaveMaintenanceProperty = new Property<bool>(false);

    public Property<bool> HaveMaintenanceProperty
    {
        get { return privateHaveMaintenanceProperty; }
    }

    public bool HaveMaintenance
    {
        get { return HaveMaintenanceProperty.GetValue(); }
        set { HaveMaintenanceProperty.SetValue(value); }
    }

    private readonly Property<bool> privateHaveConsumablesProperty = new Property<bool>(false);

    public Property<bool> HaveConsumablesProperty
    {
        get { return privateHaveConsumablesProperty; }
    }

    public bool HaveConsumables
    {
        get { return HaveConsumablesProperty.GetValue(); }
        set { HaveConsumablesProperty.SetValue(value); }
    }

    /// <summary>
    /// Starts null rather than empty, so readers must check for null before looking up a
    /// Consumable; each Consumable key maps to one int.
    /// </summary>
    private readonly Property<Dictionary<Consumable, int>> privateConsumablesProperty = new Property<Dictionary<Consumable, int>>(null);

    public Property<Dictionary<Consumable, int>> ConsumablesProperty
    {
        get { return privateConsumablesProperty; }
    }

    public Dictionary<Consumable, int> Consumables
    {
        get { return ConsumablesProperty.GetValue(); }
        set { ConsumablesProperty.SetValue(value); }
    }

    /// <summary>
    /// ConsumableCount and ConsumableIcon are plain strings kept apart from Consumables; this class
    /// does not derive them from the dictionary.
    /// </summary>
    private readonly Property<string> privateConsumableCountProperty = new Property<string>();

    public Property<string> ConsumableCountProperty
    {
        get { return privateConsumableCountProperty; }
    }

    public string ConsumableCount
    {
        get { return ConsumableCountProperty.GetValue(); }
        set { ConsumableCountProperty.SetValue(value); }
    }

    private readonly Property<string> privateConsumableIconProperty = new Property<string>();

    public Property<string> ConsumableIconProperty
    {
        get { return privateConsumableIconProperty; }
    }

    public string ConsumableIcon
    {
        get { return ConsumableIconProperty.GetValue(); }
        set { ConsumableIconProperty.SetValue(value); }
    }

    private readonly Property<string> privateMoneyTotalProperty = new Property<string>();

    public Property<string> MoneyTotalProperty
    {
        get { return privateMoneyTotalProperty; }
    }

    public string MoneyTotal
    {
        get { return MoneyTotalProperty.GetValue(); }
        set { MoneyTotalProperty.SetValue(value); }
    }

    private readonly VariableContext<NDataPlayerGearShifts> privatePlayerShiftsProperty = new VariableContext<NDataPlayerGearShifts>(new NDataPlayerGearShifts());

    public VariableContext<NDataPlayerGearShifts> PlayerShiftsProperty
    {
        get { return privatePlayerShiftsProperty; }
    }

    public NDataPlayerGearShifts PlayerShifts
    {
        get { return PlayerShiftsProperty.Value; }
    }

    /// <summary>
    /// PlayerShifts and OpponentShifts each get their own NDataPlayerGearShifts instance at
    /// creation.
    /// </summary>
    private readonly VariableContext<NDataPlayerGearShifts> privateOpponentShiftsProperty = new VariableContext<NDataPlayerGearShifts>(new NDataPlayerGearShifts());

    public VariableContext<NDataPlayerGearShifts> OpponentShiftsProperty
    {
        get { return privateOpponentShiftsProperty; }
    }

    public NDataPlayerGearShifts OpponentShifts
    {
        get { return OpponentShiftsProperty.Value; }
    }

    private readonly Property<bool> privateHaveXmasBagProperty = new Property<bool>(false);

    public Property<bool> HaveXmasBagProperty
    {
        get { return privateHaveXmasBagProperty; }
    }

    public bool HaveXmasBag
    {
        get { return HaveXmasBagProperty.GetValue(); }
        set { HaveXmasBagProperty.SetValue(value); }
    }

    private readonly Property<bool> privateDistance60VisibilityProperty = new Property<bool>();

    public Property<bool> Distance60VisibilityProperty
    {
        get { return privateDistance60VisibilityProperty; }
    }

    public bool Distance60Visibility
    {
        get { return Distance60VisibilityProperty.GetValue(); }
        set { Distance60VisibilityProperty.SetValue(value); }
    }

    private readonly Property<Vector3> privateDistance60PositionProperty = new Property<Vector3>();

    public Property<Vector3> Distance60PositionProperty
    {
        get { return privateDistance60PositionProperty; }
    }

    /// <summary>
    /// Each Distance position has a getter only; to move one, code calls SetValue on its Property
    /// object.
    /// </summary>
    public Vector3 Distance60Position
    {
        get { return Distance60PositionProperty.GetValue(); }
    }

    private readonly Property<bool> privateDistance165VisibilityProperty = new Property<bool>();

    public Property<bool> Distance165VisibilityProperty
    {
        get { return privateDistance165VisibilityProperty; }
    }

    public bool Distance165Visibility
    {
        get { return Distance165VisibilityProperty.GetValue(); }
        set { Distance165VisibilityProperty.SetValue(value); }
    }

    private readonly Property<Vector3> privateDistance165PositionProperty = new Property<Vector3>();

    public Property<Vector3> Distance165PositionProperty
    {
        get { return privateDistance165PositionProperty; }
    }

    public Vector3 Distance165Position
    {
        get { return Distance165PositionProperty.GetValue(); }
    }

    private readonly Property<bool> privateDistance330VisibilityProperty = new Property<bool>();

    public Property<bool> Distance330VisibilityProperty
    {
        get { return privateDistance330VisibilityProperty; }
    }

    public bool Distance330Visibility
    {
        get { return Distance330VisibilityProperty.GetValue(); }
        set { Distance330VisibilityProperty.SetValue(value); }
    }

    private readonly Property<Vector3> privateDistance330PositionProperty = new Property<Vector3>();

    public Property<Vector3> Distance330PositionProperty
    {
        get { return privateDistance330PositionProperty; }
    }

    public Vector3 Distance330Position
    {
        get { return Distance330PositionProperty.GetValue(); }
    }

    /// <summary>
    /// Distance18 has a position Property but no visibility Property in this class, unlike the
    /// other distance markers.
    /// </summary>
    private readonly Property<Vector3> privateDistance18PositionProperty = new Property<Vector3>();

    public Property<Vector3> Distance18PositionProperty
    {
        get { return privateDistance18PositionProperty; }
    }

    public Vector3 Distance18Position
    {
        get { return Distance18PositionProperty.GetValue(); }
    }

    private readonly Property<bool> privateDistance1000VisibilityProperty = new Property<bool>();

    public Property<bool> Distance1000VisibilityProperty
    {
        get { return privateDistance1000VisibilityProperty; }
    }

    public bool Distance1000Visibility
    {
        get { return Distance1000VisibilityProperty.GetValue(); }
        set { Distance1000VisibilityProperty.SetValue(value); }
    }

    private readonly Property<Vector3> privateDistance1000PositionProperty = new Property<Vector3>();

    public Property<Vector3> Distance1000PositionProperty
    {
        get { return privateDistance1000PositionProperty; }
    }

    public Vector3 Distance1000Position
    {
        get { return Distance1000PositionProperty.GetValue(); }
    }

    private readonly Property<bool> privateDistance14VisibilityProperty = new Property<bool>();

    public Property<bool> Distance14VisibilityProperty
    {
        get { return privateDistance14VisibilityProperty; }
    }

    public bool Distance14Visibility
    {
        get { return Distance14VisibilityProperty.GetValue(); }
        set { Distance14VisibilityProperty.SetValue(value); }
    }

    private readonly Property<Vector3> privateDistance14PositionProperty = new Property<Vector3>();

    public Property<Vector3> Distance14PositionProperty
    {
        get { return privateDistance14PositionProperty; }
    }

    public Vector3 Distance14Position
    {
        get { return Distance14PositionProperty.GetValue(); }
    }

    private readonly Property<bool> privateDistance12VisibilityProperty = new Property<bool>();

    public Property<bool> Distance12VisibilityProperty
    {
        get { return privateDistance12VisibilityProperty; }
    }

    public bool Distance12Visibility
    {
        get { return Distance12VisibilityProperty.GetValue(); }
        set { Distance12VisibilityProperty.SetValue(value); }
    }

    private readonly Property<Vector3> privateDistance12PositionProperty = new Property<Vector3>();

    public Property<Vector3> Distance12PositionProperty
    {
        get { return privateDistance12PositionProperty; }
    }

    public Vector3 Distance12Position
    {
        get { return Distance12PositionProperty.GetValue(); }
    }

    private readonly Property<bool> privateDistance1VisibilityProperty = new Property<bool>();

    public Property<bool> Distance1VisibilityProperty
    {
        get { return privateDistance1VisibilityProperty; }
    }

    public bool Distance1Visibility
    {
        get { return Distance1VisibilityProperty.GetValue(); }
        set { Distance1VisibilityProperty.SetValue(value); }
    }

    private readonly Property<Vector3> privateDistance1PositionProperty = new Property<Vector3>();

    public Property<Vector3> Distance1PositionProperty
    {
        get { return privateDistance1PositionProperty; }
    }

    public Vector3 Distance1Position
    {
        get { return Distance1PositionProperty.GetValue(); }
    }

    /// <summary>
    /// Label60Accel, Label100Accel and the three LabelDistance strings are plain text holders with
    /// no derived logic in this class.
    /// </summary>
    private readonly Property<string> privateLabel60AccelProperty = new Property<string>();

    public Property<string> Label60AccelProperty
    {
        get { return privateLabel60AccelProperty; }
    }

    public string Label60Accel
    {
        get { return Label60AccelProperty.GetValue(); }
        set { Label60AccelProperty.SetValue(value); }
    }

    private readonly Property<string> privateLabel100AccelProperty = new Property<string>();

    public Property<string> Label100AccelProperty
    {
        get { return privateLabel100AccelProperty; }
    }

    public string Label100Accel
    {
        get { return Label100AccelProperty.GetValue(); }
        set { Label100AccelProperty.SetValue(value); }
    }

    private readonly Property<string> privateLabelDistance1Property = new Property<string>();

    public Property<string> LabelDistance1Property
    {
        get { return privateLabelDistance1Property; }
    }

    public string LabelDistance1
    {
        get { return LabelDistance1Property.GetValue(); }
        set { LabelDistance1Property.SetValue(value); }
    }

    private readonly Property<string> privateLabelDistance2Property = new Property<string>();

    public Property<string> LabelDistance2Property
    {
        get { return privateLabelDistance2Property; }
    }

    public string LabelDistance2
    {
        get { return LabelDistance2Property.GetValue(); }
        set { LabelDistance2Property.SetValue(value); }
    }

    private readonly Property<string> privateLabelDistance3Property = new Property<string>();

    public Property<string> LabelDistance3Property
    {
        get { return privateLabelDistance3Property; }
    }

    public string LabelDistance3
    {
        get { return LabelDistance3Property.GetValue(); }
        set { LabelDistance3Property.SetValue(value); }
    }

    /// <summary>
    /// Written by OnProfileUpdate together with LeagueTitle and LeagueColor; those two keep their
    /// previous values when no league change is found.
    /// </summary>
    private readonly Property<bool> privateLeaguePromotedProperty = new Property<bool>(false);

    public Property<bool> LeaguePromotedProperty
    {
        get { return privateLeaguePromotedProperty; }
    }

    public bool LeaguePromoted
    {
        get { return LeaguePromotedProperty.GetValue(); }
        set { LeaguePromotedProperty.SetValue(value); }
    }

    /// <summary>
    /// Stays empty until the first detected league change sets it to a localized division title.
    /// </summary>
    private readonly Property<string> privateLeagueTitleProperty = new Property<string>(string.Empty);

    public Property<string> LeagueTitleProperty
    {
        get { return privateLeagueTitleProperty; }
    }

    public string LeagueTitle
    {
        get { return LeagueTitleProperty.GetValue(); }
        set { LeagueTitleProperty.SetValue(value); }
    }

    /// <summary>
    /// Starts white; OnProfileUpdate replaces it only for the five leagues it lists.
    /// </summary>
    private readonly Property<Color> privateLeagueColorProperty = new Property<Color>(Color.white);

    public Property<Color> LeagueColorProperty
    {
        get { return privateLeagueColorProperty; }
    }

    public Color LeagueColor
    {
        get { return LeagueColorProperty.GetValue(); }
        set { LeagueColorProperty.SetValue(value); }
    }

    private readonly Property<bool> privateShowAllButtonsProperty = new Property<bool>(false);

    public Property<bool> ShowAllButtonsProperty
    {
        get { return privateShowAllButtonsProperty; }
    }

    public bool ShowAllButtons
    {
        get { return ShowAllButtonsProperty.GetValue(); }
        set { ShowAllButtonsProperty.SetValue(value); }
    }
}
