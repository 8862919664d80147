using System.Collections.Generic;
using System.Linq;
using EVTELIX.Network.Thrift.Model;
using EVTELIX.BinarySerialized;
using N2O.Util;
using Thrift.Collections;

namespace EVTELIX
{
	/// <summary>
	/// A player's profile: the server's record of it (Thrift), the owned cars, and what the client
	/// keeps for it between sessions.
	/// </summary>
	public partial class Profile
	{
		private readonly Settings settings;

		public Profile(Settings settings) : this(settings, 0)
		{
		}

		/// <summary>
		/// A blank profile with this id, and the password hash when one is given.
		/// </summary>
		public Profile(Settings settings, long id, byte[] passwordHash = null)
		{
			this.settings = settings;
			Thrift = new Network.Thrift.Model.Profile { Id = id, SpecialOffers = new List<SpecialOffer>(), UpgradesUnlocks = new THashSet<UnlockableContent>() };
			if (passwordHash != null)
				Thrift.PasswordHash = passwordHash;
			Thrift.Locks = new Locks { UnlockedContent = new THashSet<UnlockableContent>() };
			PlayerCars = new PlayerCars(settings != null ? settings.Cars : null);
			CrossSessionData = new CrossSessionData();
			Tickers = new TickersController();
			NewUpgrades = new NewUpgradesData(Thrift);
			NewStorageItems = new NewStorageItemsData(Thrift);
		}

		/// <summary>
		/// Takes from the server's record of the profile the fields it sets (its __isset flags);
		/// the others stay as held.
		/// </summary>
		public void Update(Network.Thrift.Model.Profile update)
		{
			object isset = update.__isset;
			foreach (var flag in isset.GetType().GetFields())
			{
				if (!(bool)flag.GetValue(isset))
					continue;
				var field = typeof(Network.Thrift.Model.Profile).GetProperty(char.ToUpperInvariant(flag.Name[0]) + flag.Name.Substring(1));
				field.SetValue(Thrift, field.GetValue(update, null), null);
			}
			NewUpgrades.Update(update);
			NewStorageItems.Update(update);
		}

		/// <summary>
		/// The marks of blueprints and storage items the player has not looked at yet; saved with
		/// the profile.
		/// </summary>
		public NewUpgradesData NewUpgrades { get; set; }

		public NewStorageItemsData NewStorageItems { get; set; }

		public Network.Thrift.Model.Profile Thrift { get; private set; }

		public PlayerCars PlayerCars { get; set; }

		public CrossSessionData CrossSessionData { get; set; }

		public long Id
		{
			get { return Thrift.Id; }
		}

		public int Funds
		{
			get { return Thrift.Funds; }
			set { Thrift.Funds = value; }
		}

		public int PremiumFunds
		{
			get { return Thrift.PremiumFunds; }
			set { Thrift.PremiumFunds = value; }
		}

		public Dictionary<CrewSpeciality, CrewMember> Crew
		{
			get { return Thrift.Crew; }
			set { Thrift.Crew = value; }
		}

		public Locks Locks
		{
			get { return Thrift.Locks; }
		}

		/// <summary>
		/// Whether the player bought the unlock-all purchase, which holds the licence of every car
		/// class level.
		/// </summary>
		public bool UnlockAllIAPPurchased
		{
			get { return Locks != null && Locks.UnlockedCarClassLevels != null && ((CarClassLevel[])System.Enum.GetValues(typeof(CarClassLevel))).All(Locks.UnlockedCarClassLevels.Contains); }
		}

		/// <summary>
		/// The shop's products as the server offers them to this player, with whether the special
		/// tab shows.
		/// </summary>
		public PurchaseProducts PurchaseProducts
		{
			get { return Thrift.PurchaseProducts; }
		}

		/// <summary>
		/// The mechanic's last finished job, kept after its results were claimed; null when the
		/// mechanic has never worked.
		/// </summary>
		public CrewMechanicDetails LastMechanicDetails
		{
			get { return Thrift.LastMechanicDetails; }
		}

		public List<InventoryItem> InventoryItems
		{
			get { return Thrift.InventoryItems; }
			set { Thrift.InventoryItems = value; }
		}

		/// <summary>
		/// Items won or bought that wait in the bank until the player takes them into storage.
		/// </summary>
		public List<InventoryItem> PendingInventoryItems
		{
			get { return Thrift.PendingInventoryItems; }
			set { Thrift.PendingInventoryItems = value; }
		}

		/// <summary>
		/// Storage slots the profile has free: the default ones and those bought, less the items
		/// stored. Items on sale take slots as well; the callers count them off.
		/// </summary>
		public int InventorySlotsAvailable
		{
			get { return network_profileConstants.DEFAULT_INVENTORY_SLOTS + Thrift.InventoryPurchasedSlots - (InventoryItems != null ? InventoryItems.Count : 0); }
		}

		/// <summary>
		/// Free slots once the items on sale have taken theirs, never below 0.
		/// </summary>
		public int FreeStorageSlotsCount
		{
			get { return System.Math.Max(0, InventorySlotsAvailable - (MarketItemsOnSale != null ? MarketItemsOnSale.Count : 0)); }
		}

		public int License
		{
			get { return Thrift.License; }
			set { Thrift.License = value; }
		}

		public int Version
		{
			get { return Thrift.Version; }
			set { Thrift.Version = value; }
		}

		public int AchievementLevel
		{
			get { return Thrift.AchievementLevel; }
			set { Thrift.AchievementLevel = value; }
		}

		public int AchievementLevelVersion
		{
			get { return Thrift.AchievementLevelVersion; }
			set { Thrift.AchievementLevelVersion = value; }
		}

		public int Clan
		{
			get { return Thrift.Clan; }
			set { Thrift.Clan = value; }
		}

		public int ClanRank
		{
			get { return Thrift.ClanRank; }
			set { Thrift.ClanRank = value; }
		}

		/// <summary>
		/// The server's tickers this client has shown, until the server is told to drop them.
		/// </summary>
		public TickersController Tickers { get; private set; }


		public long TeamId
		{
			get { return Thrift.TeamId; }
			set { Thrift.TeamId = value; }
		}

		public TeamPosition TeamPosition
		{
			get { return Thrift.TeamPosition; }
			set { Thrift.TeamPosition = value; }
		}

		public Dictionary<CarClassLevel, int> RacerRating
		{
			get { return Thrift.RacerRating; }
			set { Thrift.RacerRating = value; }
		}

		public string Username
		{
			get { return Thrift.Username; }
			set { Thrift.Username = value; }
		}

		public string Email
		{
			get { return Thrift.Email; }
			set { Thrift.Email = value; }
		}

		public List<SpecialOffer> SpecialOffers
		{
			get { return Thrift.SpecialOffers; }
			set { Thrift.SpecialOffers = value; }
		}

		/// <summary>
		/// The player's own lots on the market (the Thrift profile's marketItems).
		/// </summary>
		public List<MarketItem> MarketItemsOnSale
		{
			get { return Thrift.MarketItems; }
			set { Thrift.MarketItems = value; }
		}

		public int MarketPurchasedSlots
		{
			get { return Thrift.MarketPurchasedSlots; }
			set { Thrift.MarketPurchasedSlots = value; }
		}

		public int PromoterRacesCount
		{
			get { return Thrift.PromoterRacesCount; }
			set { Thrift.PromoterRacesCount = value; }
		}

		public int ManagerRacesCount
		{
			get { return Thrift.ManagerRacesCount; }
			set { Thrift.ManagerRacesCount = value; }
		}

		/// <summary>
		/// Races won since the popup asking for a rating last came; kept while the game runs.
		/// </summary>
		public int RacesBeforeRateUs { get; set; }

		public int CareerStage
		{
			get { return Thrift.CareerStage; }
			set { Thrift.CareerStage = value; }
		}

		public int UserCareerStage
		{
			get { return Thrift.UserCareerStage; }
			set { Thrift.UserCareerStage = value; }
		}

		public bool EmailConfirmed
		{
			get { return Thrift.EmailConfirmed; }
			set { Thrift.EmailConfirmed = value; }
		}

		public bool PasswordSet
		{
			get { return Thrift.PasswordSet; }
			set { Thrift.PasswordSet = value; }
		}

		/// <summary>
		/// The player has liked or followed the game's page on the network.
		/// </summary>
		public bool IsSubscribed(SocialNetwork network)
		{
			return Thrift.SocialNetworkLikes != null && Thrift.SocialNetworkLikes.Networks != null && Thrift.SocialNetworkLikes.Networks.Contains(network);
		}

		public bool Subscribed
		{
			get { return Thrift.Subscribed; }
			set { Thrift.Subscribed = value; }
		}

		private List<ServerNotification> serverNotificationsFinalShown;

		/// <summary>
		/// The server's notifications the player has seen through to the end (the car intro
		/// popup's), which are not shown again.
		/// </summary>
		public List<ServerNotification> ServerNotificationsFinalShown
		{
			get { return serverNotificationsFinalShown ?? (serverNotificationsFinalShown = new List<ServerNotification>()); }
		}

		/// <summary>
		/// An e-mail the player has given and confirmed (the newsletter goes only there).
		/// </summary>
		public bool HaveConfirmedEmail
		{
			get { return EmailConfirmed && !string.IsNullOrEmpty(Email); }
		}

		/// <summary>
		/// The profile is linked to the player's Facebook account, which can log in to it.
		/// </summary>
		public bool IsConnectedToFacebook
		{
			get { return Thrift.ConnectedToFacebook; }
			set { Thrift.ConnectedToFacebook = value; }
		}

		/// <summary>
		/// The profile is linked to the player's Google Play Games account.
		/// </summary>
		public bool IsConnectedToGoogle
		{
			get { return Thrift.ConnectedToGoogle; }
			set { Thrift.ConnectedToGoogle = value; }
		}

		public int AchievementPoints
		{
			get { return Thrift.AchievementPoints; }
			set { Thrift.AchievementPoints = value; }
		}

		public THashSet<UnlockableContent> UpgradesUnlocks
		{
			get { return Thrift.UpgradesUnlocks; }
			set { Thrift.UpgradesUnlocks = value; }
		}

		public int TimeCreated
		{
			get { return Thrift.TimeCreated; }
			set { Thrift.TimeCreated = value; }
		}

		public Dictionary<Coupon, int> Coupons
		{
			get { return Thrift.Coupons; }
			set { Thrift.Coupons = value; }
		}

		public byte[] PasswordHash
		{
			get { return Thrift.PasswordHash; }
			set { Thrift.PasswordHash = value; }
		}

		public THashSet<Achievement> AllAchievements
		{
			get { return Thrift.Achievements; }
		}

		/// <summary>
		/// The quest of each holiday this profile has met, and the quest points it has collected.
		/// </summary>
		public Client.Thrift.Model.HolidayQuests HolidayQuests
		{
			get
			{
				// A profile that has met no holiday yet starts with empty quests.
				if (Thrift.HolidayQuests == null)
				{
					Thrift.HolidayQuests = new Client.Thrift.Model.HolidayQuests { Quest = new Dictionary<SpecialAppearance, Client.Thrift.Model.HolidayQuestNodes>(), Progress = new Dictionary<SpecialAppearance, Client.Thrift.Model.HolidayQuestNodes>() };
				}
				return Thrift.HolidayQuests;
			}
		}

		/// <summary>
		/// The award of each holiday quest this profile has finished; null before the first.
		/// </summary>
		public Dictionary<SpecialAppearance, Price> SpecialEventsAwards
		{
			get { return Thrift.SpecialEventsAwards; }
		}

		public Dictionary<GiftType, Gift> Gifts
		{
			get { return Thrift.Gifts; }
			set { Thrift.Gifts = value; }
		}

		public int CountryId
		{
			get { return Thrift.CountryId; }
			set { Thrift.CountryId = value; }
		}

		/// <summary>
		/// Likes of each owned car, by player car id.
		/// </summary>
		public Dictionary<long, int> CarLikes
		{
			get { return Thrift.PlayerCarLikes; }
			set { Thrift.PlayerCarLikes = value; }
		}

		/// <summary>
		/// The career as the story screens last loaded it, and the server's time of its last change.
		/// </summary>
		public Career Career { get; set; }

		public long LastCareerModified { get; set; }

		/// <summary>
		/// The money of the last underground challenge race, until its results screen has shown it.
		/// </summary>
		public int UCPrize { get; set; }

		public Vip Vip
		{
			get { return Thrift.Vip; }
			set { Thrift.Vip = value; }
		}

		/// <summary>
		/// Whether the profile has reached an achievement level.
		/// </summary>
		public bool IsAchievementLevel
		{
			get { return AchievementLevel > 0; }
		}

		/// <summary>
		/// Whether the profile belongs to a clan.
		/// </summary>
		public bool IsClanMember
		{
			get { return Clan > 0; }
		}

		/// <summary>
		/// What the client keeps for the profile until the game quits.
		/// </summary>
		public ProfileSession Session { get; private set; } = new ProfileSession();

		public HashSet<int> CancelledSaleItemIds
		{
			get { return Session.CancelledSaleItemIds; }
		}

		/// <summary>
		/// How many boosters of this kind the profile holds.
		/// </summary>
		public int GetCarBooster(CarBooster booster)
		{
			int count;
			return Thrift.CarBoosters != null && Thrift.CarBoosters.TryGetValue(booster, out count) ? count : 0;
		}

		/// <summary>
		/// The profile's blueprints for this car's category and unit.
		/// </summary>
		public List<InventoryItem> GetBlueprints(int carId, UpgradeCategory category, UpgradeUnit unit)
		{
			if (InventoryItems == null)
				return new List<InventoryItem>();
			return InventoryItems.Where(i => i.UpgradeBlueprint != null && i.UpgradeBlueprint.CarId == carId
				&& i.UpgradeBlueprint.Category == category && i.UpgradeBlueprint.Unit == unit).ToList();
		}

		public List<Subscription> Subscriptions
		{
			get { return Thrift.Subscriptions; }
			set { Thrift.Subscriptions = value; }
		}

		/// <summary>
		/// The subscription running at this time (Unix seconds): activated by then and not expired
		/// (a TimeExpire of -1 never expires); null when none runs.
		/// </summary>
		public Subscription GetActiveSubscription(int timestamp)
		{
			if (Subscriptions == null)
				return null;
			return Subscriptions.FirstOrDefault(s => s.TimeActivated <= timestamp && (s.TimeExpire == -1 || s.TimeExpire > timestamp));
		}

		/// <summary>
		/// How many of this consumable the profile holds.
		/// </summary>
		public int GetConsumable(Consumable consumable)
		{
			int count;
			return Thrift.Consumables != null && Thrift.Consumables.TryGetValue(consumable, out count) ? count : 0;
		}

		/// <summary>
		/// The inventory item with this id, or null when the profile has none.
		/// </summary>
		public InventoryItem GetInventoryItem(int id)
		{
			return InventoryItems != null ? InventoryItems.Find(item => item.Id == id) : null;
		}

		/// <summary>
		/// The crew member of this speciality, or null when the profile has none.
		/// </summary>
		public CrewMember GetCrewMember(CrewSpeciality speciality)
		{
			CrewMember member;
			return Crew != null && Crew.TryGetValue(speciality, out member) ? member : null;
		}

		/// <summary>
		/// Joins two achievement sets. Entries of the second win: an entry of the first stays only
		/// where the second has none of the same type and value. A null side gives the other set.
		/// </summary>
		public static THashSet<Achievement> MergeAchievements(THashSet<Achievement> achievements, THashSet<Achievement> update)
		{
			if (achievements == null)
				return update;
			if (update == null)
				return achievements;
			var merged = new THashSet<Achievement>();
			foreach (Achievement a in update)
				merged.Add(a);
			foreach (Achievement a in achievements)
			{
				if (!update.Any(u => SameAchievement(u, a)))
					merged.Add(a);
			}
			return merged;
		}

		/// <summary>
		/// The achievements of the update that are completed and were not completed before. One that
		/// the old set lacks altogether counts only with checkEmptyProfile.
		/// </summary>
		public static List<Achievement> GetNewCompletedAchievements(THashSet<Achievement> achievements, THashSet<Achievement> update, bool checkEmptyProfile = false)
		{
			var result = new List<Achievement>();
			if (update == null)
				return result;
			foreach (Achievement a in update)
			{
				if (!IsCompleted(a))
					continue;
				Achievement old = achievements == null ? null : achievements.FirstOrDefault(o => SameAchievement(o, a));
				if (old == null ? checkEmptyProfile : !IsCompleted(old))
					result.Add(a);
			}
			return result;
		}

		private static bool SameAchievement(Achievement a, Achievement b)
		{
			return a.Type == b.Type && a.Value == b.Value;
		}

		private static bool IsCompleted(Achievement a)
		{
			return a.MaxProgress > 0 && a.Progress >= a.MaxProgress;
		}

	}
}
