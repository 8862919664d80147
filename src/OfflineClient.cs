/*
 * Answers the game's client requests in-process, editing the player's profile and cars in
 * settings_ and calling the success callback before returning instead of contacting a server. Most
 * methods read settings_.Profile, which RegisterPlayerAndLogin fills with a generated profile and
 * a starter car, so registration or a profile set elsewhere has to come first. Purchases and sales
 * move price parts in or out of Funds and PremiumFunds. The result is then announced through
 * eventDispatcher_ or handed to UpdateProfile, as a partial or full thrift profile, usually with a
 * version one above the current one. offlineModeManager supplies generated profiles, cars,
 * blueprints, market items and clan stats.
 */
using Ionic.Zlib;
using EVTELIX;
using N2O.Mail;
using EVTELIX.Network;
using EVTELIX.Network.Thrift.Model;
using N2O.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using UnityEngine;
using Debug = UnityEngine.Debug;
using Profile = EVTELIX.Profile;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;
using Car = EVTELIX.Cars.Car;

public partial class OfflineClient : Client
{
    /// <summary>
    /// The only address PasswordRecovery reports as known.
    /// </summary>
    public static string CORRECTEMAIL = "player@mail.example";

    /// <summary>
    /// Filled by injection rather than by the constructor; every generated profile, car, blueprint,
    /// market list and clan stat comes from it.
    /// </summary>
    [Inject]
	protected OfflineModeManager offlineModeManager;

    public OfflineClient()
    {
    }

    public override void Sync(SyncRequest request, Action<SyncResponse> onSuccess, Action<Exception> onFailure)
    {

        // An empty response with no fields set, so nothing is merged into local state.
        onSuccess(new SyncResponse());
    }

	public override void RegisterPlayerAndLogin(Action<long,byte[],bool,string> onSuccess, Action<Exception> onFailure, bool nnsInstalled)
	{
		// Builds a new profile with one starter car of fixed class and tier, made its current car,
		// and stores it as settings_.Profile. A session is started for the new id before onSuccess
		// receives the id, the generated hash, true and an empty string.
		Profile prof = offlineModeManager.CreateProfile();
		Car subaru = offlineModeManager.getStockCar("subaru_brz");
		// The stock car's class and tier are overwritten before the player car is created from it.
		subaru.Class = CarClass.COMPACT_SPORTS;
		subaru.Tier = Tier.STREET;
		PlayerCar playerSubaru = offlineModeManager.CreatePlayerCar(subaru);
		prof.PlayerCars.Add(playerSubaru);
		prof.PlayerCars.CurrentCar = playerSubaru;
		byte[] passwordHash = Password.GeneratePassword();
		prof.PasswordHash = passwordHash;
		settings_.Profile = prof;
		StartSession(prof.Id);
		onSuccess(prof.Id,passwordHash, true, string.Empty);
	}

    public override void PasswordRecovery(string usernameOrEmail, Action<bool> onSuccess, Action<Exception> onFailure)
    {
        // String.Equals is ordinal and case-sensitive, so a capitalised variant answers false; a
        // null argument throws NullReferenceException, because the call is made on it.
        if (usernameOrEmail.Equals(CORRECTEMAIL)) { onSuccess(true); }
        else { onSuccess(false); }
    }

    public override void Login(long userId, byte[] passwordHash, Action<bool,string> onSuccess, Action<Exception> onFailure)
    {
        Debug.Log("OfflineClient.Login("+userId+", "+passwordHash+", "+onSuccess+", "+onFailure+")");
        // Any id and hash are accepted; the session starts for the given id and the login always
        // reports success.
        StartSession(userId);
        onSuccess(true,string.Empty);
    }


	public override void GameEventEnd(GameEvent gameEvent, Profile profile, PlayerCar playerCar, RaceDetails raceDetails, bool? cheatWin, bool? disqualified, bool? ignoreRequestReceiveTime, bool? ignoreRaceVerification, bool? engineBlown, int opponentRaceTime, Action onEndSuccess, Action onSyncLost, Action<Exception> onFailure)
	{
		// The end response echoes the reported race time as the verified one and carries the
		// current profile's thrift object and freshly generated awards.
		RaceEndResponse raceEndResponse = new RaceEndResponse();
		raceEndResponse.Profile = profile.Thrift;
		raceEndResponse.Awards = new RaceAwards();
		// Replaces the empty awards set on the line before.
		raceEndResponse.Awards = CreateRaceAwards(playerCar);
		raceEndResponse.VerifiedRaceTime = raceDetails.RaceTime;
		gameEvent.RaceEndResponse = raceEndResponse;
		// The opponent's time in the start response is overwritten with the time passed in, so
		// later readers of the game event see both times.
		gameEvent.RaceStartResponse.OpponentGame.RaceDetails.RaceTime = opponentRaceTime;
		gameEvent.RaceEndResponse = raceEndResponse;
		// A blow reported by the race stays on the car until the garage repairs it, for the
		// repair cost of the offline game config.
		if (engineBlown == true)
		{
			playerCar.EngineBlown = true;
			playerCar.ThriftPlayerCar.EngineBlownRepairCost = EVTELIX.OfflineSettings.ENGINE_BLOWN_REPAIR_COST;
		}
		// The three record calls run after the end response is attached to gameEvent, and they get
		// the player's reported time.
		CreditTeamEventRace(gameEvent, raceDetails.RaceTime, opponentRaceTime);
		RecordCarBestTime(gameEvent, raceDetails.RaceTime);
		RecordShortTermRace(gameEvent, raceDetails.RaceTime);
		onEndSuccess();
	}


	private RaceAwards CreateRaceAwards(PlayerCar playerCar)
	{
		// ClanPoints is always 0, because the int overload of Random.Range excludes its upper
		// bound. Funds are a flat 100.
		RaceAwards awards = new RaceAwards()
		{
			ClanPoints = UnityEngine.Random.Range(0,1),
			OriginalFunds = 100,
			TotalFunds = 100,
			Consumables = new Dictionary<Consumable, int>()
		};
		// Between 1 and 7 consumable kinds; kind i+1 gets 1 to 7 units. Keys run 1..n without
		// repeats, so Add never meets a duplicate key.
		int numConsumables = UnityEngine.Random.Range(1, 8);
		for (int i = 0; i < numConsumables; i++)
		{
			awards.Consumables.Add((Consumable)(i + 1), UnityEngine.Random.Range(1, 8));
		}
		awards.CollectedInventoryItems = new List<InventoryItem>();
		// Random.Range(1, 2) returns 1, so exactly one blueprint item, with Id 0, is added for the
		// given car.
		numConsumables = UnityEngine.Random.Range(1, 2);
		for (int i = 0; i < numConsumables; i++)
		{
			UpgradeBlueprint blueprint = offlineModeManager.CreateBlueprint(playerCar);
			InventoryItem item = new InventoryItem()
			{
				Id = i,
				UpgradeBlueprint = blueprint
			};
			awards.CollectedInventoryItems.Add(item);
		}
		return awards;

	}

    public override void Customize(PlayerCar playerCar, Customization customization, Price price, Action onSuccess, Action<Exception> onFailure)
    {
		Profile profile = settings_.Profile;
        // Only the changed fields are set. With funds 500 and a set price amount of 200, Funds
        // becomes 300; a null price or an unset part leaves that balance unset in the partial
        // profile.
        EVTELIX.Network.Thrift.Model.Profile updatedProfile = new EVTELIX.Network.Thrift.Model.Profile();
        if(price != null)
        {
            if (price.__isset.amount)
            {
                updatedProfile.Funds = profile.Funds - price.Amount;
            }
            if (price.__isset.premiumAmount)
            {
                updatedProfile.PremiumFunds = profile.PremiumFunds - price.PremiumAmount;
            }
        }
		updatedProfile.Version = profile.Version + 1;
		// A one-car update whose version is one above the profile's car list. The customised car
		// carries that same version, so Update can match the new state.
		EVTELIX.Network.Thrift.Model.PlayerCars updatedPlayerCars = new EVTELIX.Network.Thrift.Model.PlayerCars();
		updatedPlayerCars.Version = profile.PlayerCars.Version + 1;
		updatedPlayerCars.Items = new List<EVTELIX.Network.Thrift.Model.PlayerCar>();
		updatedPlayerCars.Items.Add(playerCar.ThriftPlayerCar);
		// Items[0] is the car's own thrift object, so the customisation is written onto it before
		// the list is applied.
		updatedPlayerCars.Items[0].Customization = customization;
		updatedPlayerCars.Items[0].Version = updatedPlayerCars.Version;
		UpdateProfile(profile, updatedProfile, null, null);
		profile.PlayerCars.Update(updatedPlayerCars);
		onSuccess();
    }

    public override void ChangePlayerCarName(PlayerCar playerCar, string name, Action onSuccess, Action<Exception> onFailure)
    {
        // Only the local name changes; no event is fired and no version changes.
        playerCar.Name = name;

        onSuccess();
    }

    public override void PurchaseCar(Price price, int carId, string newCarName, Action<PurchaseCarResponse> onSuccess, Action<Exception> onFailure)
    {
        Profile profile = settings_.Profile;
		// The car id indexes settings_.Cars; an id that is not there throws before anything is
		// charged.
		PlayerCar newCar = offlineModeManager.CreatePlayerCar(settings_.Cars[carId]);
        if (!string.IsNullOrEmpty(newCarName))
        {
            newCar.Name = newCarName;
        }
		profile.PlayerCars.Add(newCar);
        // Each balance is reduced by the part of the price that is set: a car bought for gold
        // leaves its cash price unset, and the cash out.
        if (price.__isset.amount) profile.Funds -= price.Amount;
        if (price.__isset.premiumAmount) profile.PremiumFunds -= price.PremiumAmount;
        // Listeners get the update event before the after-update event, and both come before
        // onSuccess.
        eventDispatcher_.FireOnProfileUpdate(profile, profile.Thrift);
        eventDispatcher_.FireOnProfileAfterUpdate(profile);
        PurchaseCarResponse response = new PurchaseCarResponse();
        response.PlayerCarId = newCar.Id;
        onSuccess.Invoke(response);
    }

    private void RemoveConsumables(Profile profile, Consumable consumable, int amount)
    {
        // Every stack of that consumable is reduced by the full amount, not just the first one.
        foreach(InventoryItem item in profile.InventoryItems)
        {
            if(item.__isset.consumable && item.Consumable == consumable)
            {
                item.Amount -= amount;
            }
        }
    }

    public override void GetLeaderboard(Distance distance, List<CarClassTierKey> classAndTiers, int? carId, Action<LeaderboardResponse> onSuccess, Action<Exception> onFailure)
    {
        LeaderboardResponse response = new LeaderboardResponse();
        response.Leaderboard = new List<LeaderboardEntry>();

        //NOTE empty leaderboard
        onSuccess(response);
    }

    public override void CheckMail(MailBoxType mailBoxType, int existingMailsCount, long lastMailId, Action<bool> onSuccess, Action<Exception> onFailure)
    {
        onSuccess(true);
    }

    public override void SyncMail(MailBoxType mailBoxType, List<long> existingMails, List<long> deletedMails, Action<SyncMailResponse> onSuccess, Action<Exception> onFailure)
    {
        SyncMailResponse response = new SyncMailResponse();
		response.AddedMails = new List<Mail>();
		Mail newMail = new Mail();
		newMail.Header = "Government shutdown in the US";
		newMail.Body = "In U.S. politics, a government shutdown is a situation in which Congress fails to pass authorization for sufficient funds for government operations. Typically, the government stops providing all but " +
			"\"essential\" services at first, but since Congress must authorize all expenditures, there is no law protecting any government service from stoppage. " +
			"Federal services that may continue for a time after a shutdown include the National Weather Service and its parent agencies, medical services at federal facilities, armed forces, air traffic management, and corrections (the penal system).";
		response.AddedMails.Add(newMail);

        onSuccess(response);
    }

    public override void SaveTuningPresets(PlayerCar playerCar, Dictionary<GearboxTuningPreset, GearboxTuning> tuningPresets, Action onSuccess, Action<Exception> onFailure)
    {
        // updatedPlayerCar is the same object as playerCar, so the presets are set on the caller's
        // car. Its thrift object is then sent through PlayerCars.Update with a fixed list version
        // of 100.
        PlayerCar updatedPlayerCar = playerCar;
        updatedPlayerCar.TuningPresets = tuningPresets;
        GearboxTuneResponse r = new GearboxTuneResponse();
        r.PlayerCars = new EVTELIX.Network.Thrift.Model.PlayerCars();
        r.PlayerCars.Items = new List<EVTELIX.Network.Thrift.Model.PlayerCar>();
        r.PlayerCars.Version = 100;
        r.PlayerCars.Items.Add(updatedPlayerCar.ThriftPlayerCar);
        Profile profile = settings_.Profile;
        profile.PlayerCars.Update(r.PlayerCars);
        onSuccess();
    }

    public override void SaveActiveTuning(PlayerCar playerCar, GearboxTuning activeTuning, Action onSuccess, Action<Exception> onFailure)
    {
        // Same path as SaveTuningPresets, but it sets the active tuning and again uses the fixed
        // list version of 100.
        PlayerCar updatedPlayerCar = playerCar;
        updatedPlayerCar.ActiveTuning = activeTuning;
        GearboxTuneResponse r = new GearboxTuneResponse();
        r.PlayerCars = new EVTELIX.Network.Thrift.Model.PlayerCars();
        r.PlayerCars.Items = new List<EVTELIX.Network.Thrift.Model.PlayerCar>();
        r.PlayerCars.Version = 100;
        r.PlayerCars.Items.Add(updatedPlayerCar.ThriftPlayerCar);
        Profile profile = settings_.Profile;
        profile.PlayerCars.Update(r.PlayerCars);
        onSuccess();
    }

    public override void UpdateProfile(UpdateProfileRequest request, Action<UpdateProfileResponse> onSuccess, Action<Exception> onFailure)
    {
        UpdateProfileResponse response = new UpdateProfileResponse();
        // The response profile has version 1 and only the clan, username and email that the
        // request marks as set; nothing is written to settings_.
        response.Profile = new EVTELIX.Network.Thrift.Model.Profile();
        response.Profile.Version = 1;
        if (request.__isset.clan)
        {
            response.Profile.Clan = request.Clan;
        }
        if (request.__isset.username)
        {
            response.Profile.Username = request.Username;
        }
        if (request.__isset.email)
        {
            response.Profile.Email = request.Email;
        }
        onSuccess(response);

    }

    public override void GetClanStats(int? eventId, Action<ClanRaceStats> onSuccess, Action<Exception> onFailure)
    {
        onSuccess(offlineModeManager.CreateClanRaceStats());
    }

    public override void Upgrade(PlayerCar playerCar, UpgradeCategory category, UpgradeUnit unit, int? upgradeId, int? blueprintId, Price price, Action<UpgradeResponse> onSuccess, Action onSyncLost, Action<Exception> onFailure)
    {
        // onSyncLost is dropped; both public overloads meet in the private Upgrade, which only
        // reports through onSuccess and onFailure.
        Upgrade(playerCar, category, unit, null, upgradeId, blueprintId, price, onSuccess, onFailure);
    }

    public override void Upgrade(PlayerCar playerCar, UpgradeCategory category, UpgradeUnit unit, short schema, Price price, Action<UpgradeResponse> onSuccess, Action onSyncLost, Action<Exception> onFailure)
    {
        Upgrade(playerCar, category, unit, schema, null, null, price, onSuccess, onFailure);
    }

    private void Upgrade(PlayerCar playerCar, UpgradeCategory category, UpgradeUnit unit, short? schema, int? upgradeId, int? blueprintId, Price price, Action<UpgradeResponse> onSuccess, Action<Exception> onFailure)
    {
        try
        {
            // A new schema or a blueprint creates a purchased upgrade. An upgradeId alone only
            // switches which one is active.
            if (schema != null || blueprintId != null)
            {
                if (playerCar.PurchasedUpgrades == null)
                {
                    playerCar.PurchasedUpgrades = new Dictionary<UpgradeCategory, Dictionary<UpgradeUnit, Dictionary<int, PlayerCarUpgrade>>>();
                }
                if (!playerCar.PurchasedUpgrades.ContainsKey(category))
                {
                    playerCar.PurchasedUpgrades[category] = new Dictionary<UpgradeUnit, Dictionary<int, PlayerCarUpgrade>>();
                }
                if (!playerCar.PurchasedUpgrades[category].ContainsKey(unit))
                {
                    playerCar.PurchasedUpgrades[category][unit] = new Dictionary<int, PlayerCarUpgrade>();
                }
                // The new id is one above the highest id already bought for this category and
                // unit: keys {1, 3} give 4, and no keys gives 1.
                int upgId = 0;
                foreach (int id in playerCar.PurchasedUpgrades[category][unit].Keys)
                {
                    upgId = Math.Max(id, upgId);
                }
                upgId++;
                if (schema != null)
                {
                    playerCar.PurchasedUpgrades[category][unit][upgId] = new PlayerCarUpgrade()
                    {
                        Schema = schema.Value
                    };
                    upgradeId = upgId;
                }
                else if(blueprintId != null)
                {
                    // Only blueprints the profile holds for this car's stock id, category and unit
                    // are searched. The first one whose id matches becomes the upgrade, keeping
                    // its schema and plus points.
                    foreach (InventoryItem item in settings_.Profile.GetBlueprints(playerCar.StockCar.Id, category, unit))
                    {
                        if (item.Id == blueprintId)
                        {
                            playerCar.PurchasedUpgrades[category][unit][upgId] = new PlayerCarUpgrade()
                            {
                                Schema = item.UpgradeBlueprint.Schema,
								PlusPoints = item.UpgradeBlueprint.PlusPoints
							};
                            upgradeId = upgId;
                            break;
                        }
                    }
                    if(upgradeId != null)
                    {
                        // The blueprint is used up: every inventory item with its id is removed.
                        // This runs only when upgradeId is set.
                        settings_.Profile.InventoryItems.RemoveAll(e => e.Id == blueprintId);
                    }
                }
            }
            if (playerCar.ActiveUpgrades == null)
            {
                playerCar.ActiveUpgrades = new Dictionary<UpgradeCategory, Dictionary<UpgradeUnit, int>>();
            }
            if (!playerCar.ActiveUpgrades.ContainsKey(category))
            {
                playerCar.ActiveUpgrades[category] = new Dictionary<UpgradeUnit, int>();
            }
            if (upgradeId != null)
            {
                // Id 0 removes the unit's active upgrade without charging anything. Any other id
                // is activated and the price is charged.
                if (upgradeId == 0)
                {
                    playerCar.ActiveUpgrades[category].Remove(unit);
                }
                else
                {
                    playerCar.ActiveUpgrades[category][unit] = upgradeId.Value;
                    if (category == UpgradeCategory.NITRO)
                    {
                        // Fitting any nitro upgrade sets fixed values on the car: a torque bonus
                        // of 5 and a duration of 4000 ms.
                        playerCar.Details.NitroTorqueBonus = 5;
                        playerCar.Details.NitroDurationInMillis = 4000;
                    }
                    // Both price parts are taken without checking whether they are set, and the
                    // profile update event follows.
                    settings_.Profile.Funds -= price.Amount;
                    settings_.Profile.PremiumFunds -= price.PremiumAmount;
                    eventDispatcher_.FireOnProfileUpdate(settings_.Profile, settings_.Profile.Thrift);
                }
                // The rank is recomputed after both activation and removal, from the stock
                // potential, the stock car's result and the active upgrades.
                playerCar.CarRank = EVTELIX.Upgrade.GetPotentialRank(playerCar.StockCar.Upgrades.Potential, EVTELIX.Upgrades.UpgradeResult.For(playerCar.StockCar), playerCar.GetActiveUpgradesResult());
                UpgradeResponse response = new UpgradeResponse();
                response.UpgradeId = upgradeId.Value;
                onSuccess(response);
            }
            else
            {
                // Reached when no schema, no matching blueprint and no upgradeId gave an id.
                onFailure(new Exception("Unable to get upgradeId"));
            }
        }
        catch (Exception e)
        {
            // Any exception in the steps above reaches onFailure; changes already made to the car
            // stay in place.
            onFailure(e);
        }
    }

	public override void SellUpgrade(int upgradeId, UpgradeCategory upgradeCategoty, UpgradeUnit upgradeUnit, Price price, Action onSuccess, Action<Exception> onFailure)
	{
		Profile profile = settings_.Profile;
		profile.PremiumFunds += price.PremiumAmount;
		profile.Funds += price.Amount;

		// The break after Remove is needed, because continuing a foreach over a list that has just
		// changed throws InvalidOperationException.
		foreach (InventoryItem item in profile.InventoryItems) {
			if (item.Id == upgradeId)
			{
				profile.InventoryItems.Remove(item);
				break;
			}
		}

		// The full thrift profile is handed to UpdateProfile with the version unchanged.
		EVTELIX.Network.Thrift.Model.Profile updatedProfile = profile.Thrift;
		UpdateProfile(settings_.Profile, updatedProfile, null, null);
		onSuccess();
	}

	public override void SellItems(List<InventoryItem> items, Price price, Action onSuccess, Action<Exception> onFailure)
	{
		Profile profile = settings_.Profile;
		profile.PremiumFunds += price.PremiumAmount;
		profile.Funds += price.Amount;
		// Each sold item removes at most one inventory item with its id; the break again stops the
		// enumeration of the changed list. Ids not held are skipped.
		foreach (InventoryItem itemToSell in items) {
			foreach(InventoryItem item in profile.InventoryItems) {
				if (itemToSell.Id == item.Id)
				{
					profile.InventoryItems.Remove(item);
					break;
				}
			}
		}
		EVTELIX.Network.Thrift.Model.Profile updatedProfile = profile.Thrift;
		updatedProfile.Version = profile.Version + 1;
		UpdateProfile(settings_.Profile, updatedProfile, null, null);
		onSuccess();
	}


	public override void MarketPurchaseSlot(Price price, Action onSuccess, Action<Exception> onFailure)
	{

		Profile profile = settings_.Profile;
		profile.PremiumFunds -= price.PremiumAmount;
		profile.Funds -= price.Amount;
		// One more market slot is bought; both price parts are charged, and the full profile goes
		// to UpdateProfile with a version one higher.
		profile.MarketPurchasedSlots += 1;
		EVTELIX.Network.Thrift.Model.Profile updatedProfile = profile.Thrift;
		updatedProfile.Version = profile.Version + 1;
		UpdateProfile(settings_.Profile, updatedProfile, null, null);
		onSuccess();
	}

	public override void PurchaseSlots(int quantity, Price price, List<int> pendingItems, Action onSuccess, Action<Exception> onFailure)
	{
		Profile profile = settings_.Profile;
		profile.PremiumFunds -= price.PremiumAmount;
		profile.Funds -= price.Amount;
		EVTELIX.Network.Thrift.Model.Profile updatedProfile = profile.Thrift;
		updatedProfile.Version = profile.Version + 1;
		// The quantity is added to the thrift profile's slot count: 20 slots plus 5 gives 25.
		updatedProfile.InventoryPurchasedSlots += quantity;
		// The pending items claimed with the slots move into the bought slots.
		MovePendingItems(updatedProfile, pendingItems);
		UpdateProfile(settings_.Profile, updatedProfile, null, null);
		onSuccess();
	}

	public override void MarketRecall(int inventoryId, Price marketRecallPrice, Action onSuccess, Action<Exception> onFailure)
	{
		Profile profile = settings_.Profile;
		profile.PremiumFunds -= marketRecallPrice.PremiumAmount;
		profile.Funds -= marketRecallPrice.Amount;
		foreach (MarketItem item in profile.MarketItemsOnSale)
		{
			if (item.InventoryItem.Id == inventoryId) {
				// Only the first listing with that inventory id is recalled; the break prevents
				// the enumerator from throwing on the changed list. The recall price is charged
				// even when no listing matches.
				profile.MarketItemsOnSale.Remove(item);
				// The recalled item comes back to the storage.
				profile.InventoryItems.Add(item.InventoryItem);
				break;
			}
		}
		EVTELIX.Network.Thrift.Model.Profile updatedProfile = profile.Thrift;
		updatedProfile.Version = profile.Version + 1;
		UpdateProfile(settings_.Profile, updatedProfile, null, null);

		onSuccess();
	}


	public override void MarketAds(EVTELIX.Profile profile, int carId, Action<List<MarketItem>> onSuccess, Action<Exception> onFailure, Price price = null)
	{
		// Listings are generated for the profile's current car; carId and price are not read.
		onSuccess(offlineModeManager.CreateMarketItems(profile.PlayerCars.CurrentCar));
	}


	public override void MarketPurchase(MarketItem marketItem, Price slotPrice, Action onSuccess, Action<Exception> onFailure)
	{
		Profile profile = settings_.Profile;
		// The item's own price is charged, and the same two profile events as PurchaseCar follow.
		profile.InventoryItems.Add(marketItem.InventoryItem);
		profile.Funds -= marketItem.Price.Amount;
		profile.PremiumFunds -= marketItem.Price.PremiumAmount;

		eventDispatcher_.FireOnProfileUpdate(profile, profile.Thrift);
		eventDispatcher_.FireOnProfileAfterUpdate(profile);
		onSuccess();
	}

	public override void MarketSale(int inventoryId, Price price, Price slotPrice, Action onSuccess, Action<Exception> onFailure)
	{
		// Listing an item goes entirely through PutOnSale, which receives both callbacks.
		PutOnSale(inventoryId, price, slotPrice, onSuccess, onFailure);
	}

	public override void GetShortProfile(long profileId, Action<GetShortProfileResponse> onSuccess, Action<Exception> onFailure)
	{
		// The card names the team the racer stands in (the player's from his profile), as the
		// teams here hold it; a racer in no team has none.
		Team team = profileId == settings_.Profile.Id ? (settings_.Profile.IsTeamFree ? null : FindTeam(settings_.Profile.TeamId, null)) : teams.Values.FirstOrDefault(t => t.Members.Any(m => m.UserId == profileId));
		// A member entry exists only for racers found in a team. Others outside a team get an
		// empty card and no team.
		TeamMember member = team != null ? team.Members.FirstOrDefault(m => m.UserId == profileId) : null;
		var shortProfile = new ShortProfile();
		if (profileId == settings_.Profile.Id)
		{
			shortProfile.Username = settings_.Profile.Username;
			shortProfile.TeamId = settings_.Profile.TeamId;
			shortProfile.TeamPosition = settings_.Profile.TeamPosition;
			// The player's own card: his registration, licence and his cars' likes.
			shortProfile.TimeCreated = settings_.Profile.TimeCreated;
			shortProfile.License = settings_.Profile.License;
			shortProfile.PlayerCarLikes = settings_.Profile.CarLikes;
		}
		else if (member != null)
		{
			shortProfile.Username = member.Username;
			shortProfile.TeamId = team.Id;
			shortProfile.TeamPosition = member.TeamPosition;
		}
		onSuccess(new GetShortProfileResponse()
		{
			Profile = shortProfile,
			Team = team != null ? new ShortTeam { Id = team.Id, Name = team.Name, Logo = team.Logo, Rating = team.Rating, Bonuses = team.Bonuses } : null
		});
	}

	public override void SetProfileVisibility(bool hideProfile, Price price, Action onSuccess, Action<Exception> onFailure)
	{
		// Hiding or showing the profile charges only the premium part of the price.
		settings_.Profile.IsHidden = hideProfile;
		settings_.Profile.PremiumFunds = settings_.Profile.PremiumFunds - price.PremiumAmount;
		eventDispatcher_.FireOnProfileUpdate(settings_.Profile, settings_.Profile.Thrift);
		eventDispatcher_.FireOnProfileAfterUpdate(settings_.Profile);
		onSuccess();
	}

	public override void CrewMechanicQuery(CrewMechanicRequestType type, int blueprintId, long playerCarId, Action<CrewMechanicQueryResponse> onSuccess, Action<Exception> onFailure)
	{
		CrewMechanicQueryResponse response = new CrewMechanicQueryResponse();
		// Fixed answers: 100 seconds of work, 1000 funds, 10 random consumables and 10 plus-points
		// chests, whatever the request.
		response.WorkTimeInSeconds = 100;
		response.DisassembleFunds = 1000;
		response.DisassembleRandomConsumables = 10;
		response.DisassemblePlusPointsBlueprintChest = 10;
		onSuccess(response);
	}

	public override void CrewMechanicUse(CrewMechanicRequestType type, int blueprintId, int blueprintImproverId, long playerCarId, long playerCarVersion, Price price, Action<CrewMechanicResponse> onSuccess, Action<Exception> onFailure)
	{
		CrewMechanicResponse response = new CrewMechanicResponse();
		if (type == CrewMechanicRequestType.CLAIM)
		{
			// The finished work's results are taken: its details become the last work's and the
			// mechanic stands free, the rest of the profile as it is.
			CrewMember mechanic = settings_.Profile.GetCrewMember(CrewSpeciality.MECHANIC);
			// The mechanic is replaced by a member that keeps only its speciality, last use time
			// and cooldown, so the work details are cleared. The version is raised by one before
			// the full profile goes to UpdateProfile.
			settings_.Profile.Thrift.LastMechanicDetails = mechanic.MechanicDetails;
			settings_.Profile.Crew[CrewSpeciality.MECHANIC] = new CrewMember { Speciality = CrewSpeciality.MECHANIC, LastUseTime = mechanic.LastUseTime, CooldownInSeconds = mechanic.CooldownInSeconds };
			settings_.Profile.Version++;
			response.Profile = settings_.Profile.Thrift;
			UpdateProfile(settings_.Profile, response.Profile, null, null);
			onSuccess(response);
			return;
		}
		response.Profile = new EVTELIX.Network.Thrift.Model.Profile();
		// The partial profile keeps the current version and contains only a new mechanic that
		// holds the work details.
		response.Profile.Version = settings_.Profile.Version;
		response.Profile.Crew = new Dictionary<CrewSpeciality, CrewMember>();
		CrewMember member = new CrewMember();
		response.Profile.Crew[CrewSpeciality.MECHANIC] = member;
		CrewMechanicDetails mDetails = new CrewMechanicDetails();
		if (type == CrewMechanicRequestType.BLUEPRINT_CREATE) {
			mDetails.WorkType = CrewMechanicWorkType.BLUEPRINT_CREATE;
		} else {
			// Other request types are mapped to the work type with the same name. A name with no
			// match makes Enum.Parse throw, and that exception is not caught here.
			mDetails.WorkType = (CrewMechanicWorkType)Enum.Parse(typeof(CrewMechanicWorkType), type.ToString());
		}
		// Only improver ids below -1 fill the original and new items; otherwise both stay unset.
		if (blueprintImproverId < -1) {
			mDetails.InventoryItemOriginal = findInventoryItemByBlueprintId(blueprintId);
			mDetails.InventoryItemNew = findInventoryItemByBlueprintId(blueprintImproverId);
		}
		response.Profile.Crew[CrewSpeciality.MECHANIC].MechanicDetails = mDetails;
		UpdateProfile(settings_.Profile, response.Profile, null, null);
		onSuccess(response);
	}

	private InventoryItem findInventoryItemByBlueprintId(int bluprintId) {
		foreach (InventoryItem item in settings_.Profile.InventoryItems) {
			if (item.Id == bluprintId) {
				return item;
			}
		}
		// No match gives a new empty item instead of null, so callers always get an object.
		return new InventoryItem();
	}

	public override void OpenPrizeCard(int cardId, Action<PrizeCardOpenResponse> onSuccess, Action<Exception> onFailure)
	{
		PrizeCardOpenResponse response = new PrizeCardOpenResponse();
		// Every card opens to inventory item id 1.
		response.InventoryItemId = 1;
		onSuccess(response);
		return;
	}

	public override void PurchaseCarOffer(Profile profile, PlayerCar playerCar, CarOffer carOffer, Action onSuccess, Action<Exception> onFailure)
	{
		onSuccess();
	}

	public override void GetPremiumOffer(Profile profile, Action onSuccess, Action<Exception> onFailure)
	{
		onSuccess();
	}

	/// <summary>
	/// A member's team enters the team tournament with the member and the current car (see
	/// RegisterTeamEvent); outside a team nothing is registered.
	/// </summary>
	public override void TeamEventsRegister(Profile profile, PlayerCar playerCar, int? eventId, Action<TeamEventRegisterResponse, bool> onSuccess, Action<Exception, bool> onFailure, Action<TeamEventRegisterResponse> onRestrictionError)
	{
		if (!profile.IsInTeam)
		{
			// A player outside a team gets an empty, unregistered response, with false for the
			// resync flag.
			onSuccess.Fire(new TeamEventRegisterResponse { TeamEventsRegistrationInfo = new List<TeamEventRegistrationInfo>(), Registered = false }, false);
			return;
		}
		// The flag is true when the car had no team tournament event before registration.
		bool eventsResynced = playerCar.FindEventByType(EventType.TEAM_TOURNAMENT) == null;
		onSuccess.Fire(RegisterTeamEvent(profile, playerCar), eventsResynced);
	}
}
