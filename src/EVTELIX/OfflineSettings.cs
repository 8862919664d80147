using System;
using System.Collections.Generic;
using EVTELIX.Network.Thrift.Model;

namespace EVTELIX
{
	/// <summary>
	/// Settings of the offline mode, where the game itself answers for the server.
	/// </summary>
	public class OfflineSettings : Settings
	{
		public OfflineSettings()
		{
			Config = CreateConfig();
			PurchaseProducts = CreatePurchaseProducts();
			SetCrewPrices();
			SetMarketPrices();
		}

		/// <summary>
		/// Takes over the stored profiles, the current one and the loader of other settings.
		/// </summary>
		public OfflineSettings(Settings settings)
		{
			Config = CreateConfig();
			Loader = settings.Loader;
			foreach (Profile p in settings.Profiles)
				Store(p);
			Profile = settings.Profile;
			prices.Clear();
			if (settings is OfflineSettings)
				foreach (var entry in ((OfflineSettings)settings).prices)
					prices[entry.Key] = entry.Value;
			PurchaseProducts = CreatePurchaseProducts();
			SetCrewPrices();
			SetMarketPrices();
		}

		/// <summary>
		/// What the currency shop offers offline: two packs of gold, two of cash and a monthly gold
		/// pass (the store stand-in takes no payment for them).
		/// </summary>
		public static PurchaseProducts CreatePurchaseProducts()
		{
			return new PurchaseProducts
			{
				Products = new List<PurchaseProduct>
				{
					new PurchaseProduct { Id = "gold1", ProductId = "gold_pack_1", CurrencyType = PurchaseProductType.GOLD, BaseAmount = 100 },
					new PurchaseProduct { Id = "gold2", ProductId = "gold_pack_2", CurrencyType = PurchaseProductType.GOLD, BaseAmount = 550, BonusAmount = 50, Badge = PurchaseProductBadge.BEST_VALUE },
					new PurchaseProduct { Id = "cash1", ProductId = "cash_pack_1", CurrencyType = PurchaseProductType.CASH, BaseAmount = 10000 },
					new PurchaseProduct { Id = "cash2", ProductId = "cash_pack_2", CurrencyType = PurchaseProductType.CASH, BaseAmount = 60000, BonusAmount = 5000 },
					new PurchaseProduct { Id = "gold_pass_month", ProductId = "gold_pass_month", Sku = "gold_pass_month", SubscriptionType = SubscriptionType.GOLD_PASS, SubscriptionSubType = SubscriptionSubType.GOLD_PASS_MONTH, SubscriptionTerm = 30, TotalAmount = 20, VipPoints = 10 }
				}
			};
		}

		/// <summary>
		/// The crew's prices in gold: the racer's speed-up for each hour left (its work config's
		/// SpeedUpPriceId) and waking a resting crew member.
		/// </summary>
		private void SetCrewPrices()
		{
			prices[0] = new Price { PremiumAmount = 5 };
			foreach (int priceId in network_crewConstants.CREW_AWAKE_PRICELIST.Values)
				prices[priceId] = new Price { PremiumAmount = 10 };
			// The manager's packs of 10, 50 and 200 races.
			prices[network_commonConstants.CREW_MANAGER_10_RACES_PRICE_ID] = new Price { PremiumAmount = 10 };
			prices[network_commonConstants.CREW_MANAGER_50_RACES_PRICE_ID] = new Price { PremiumAmount = 40 };
			prices[network_commonConstants.CREW_MANAGER_200_RACES_PRICE_ID] = new Price { PremiumAmount = 150 };
		}

		/// <summary>
		/// The storage's and the market's prices in gold: another storage slot, another sale slot,
		/// and recalling a lot from sale.
		/// </summary>
		private void SetMarketPrices()
		{
			prices[network_commonConstants.INVENTORY_ADDITIONAL_SLOT_PRICE_ID] = new Price { PremiumAmount = 50 };
			prices[network_commonConstants.MARKET_ADDITIONAL_SLOT_PRICE_ID] = new Price { PremiumAmount = 50 };
			prices[network_commonConstants.MARKET_RECALL_PRICE_ID] = new Price { PremiumAmount = 10 };
			// Hiding the player's card from other racers, and showing it again.
			prices[network_commonConstants.HIDE_PROFILE_PRICE_ID] = new Price { PremiumAmount = 50 };
			prices[network_commonConstants.UNHIDE_PROFILE_PRICE_ID] = new Price { PremiumAmount = 10 };
		}

		/// <summary>
		/// What the offline server gives a new player (OfflineModeManager.CreateProfile): cash and
		/// gold, the crew members, the free gifts (GIFT_COOLDOWNS) and the content unlocked for the offline events and screens (the
		/// obsolete unlocks and the supercar class, which nothing offline sells, stay locked).
		/// </summary>
		public const int START_FUNDS = 50000;

		public const int START_PREMIUM_FUNDS = 500;

		public static readonly CrewSpeciality[] START_CREW = { CrewSpeciality.RACER, CrewSpeciality.MANAGER, CrewSpeciality.PROMOTER, CrewSpeciality.MECHANIC };

		public static readonly UnlockableContent[] START_UNLOCKS =
		{
			UnlockableContent.CREW_PROMOTER, UnlockableContent.EVENT_GROUP_CAREER, UnlockableContent.EVENT_GROUP_CONSUMABLE,
			UnlockableContent.EVENT_GROUP_DAILY, UnlockableContent.EVENT_GROUP_TEAM, UnlockableContent.GEARBOX_TUNING,
			UnlockableContent.GEARBOX_TUNING_ADVANCED, UnlockableContent.MARKET, UnlockableContent.OVERREV_LIMITER,
			UnlockableContent.TEAM, UnlockableContent.UPGRADE_ENGINE
		};

		/// <summary>
		/// Seconds from one free prize box gift to the next of its kind. A new player's basic gift
		/// is open at once, the others open after their time.
		/// </summary>
		public static readonly Dictionary<GiftType, int> GIFT_COOLDOWNS = new Dictionary<GiftType, int>
		{
			{ GiftType.BASIC_PRIZE_BOX, 4 * 3600 }, { GiftType.PRO_PRIZE_BOX, 12 * 3600 }, { GiftType.ELITE_PRIZE_BOX, 24 * 3600 }
		};

		/// <summary>
		/// What repairing an engine blown in a race costs in cash.
		/// </summary>
		public const int ENGINE_BLOWN_REPAIR_COST = 500;

		/// <summary>
		/// The game config that the offline mode answers with in the server's place: how much of
		/// each booster and kit a profile may hold, when the popups come, the crew's racer jobs,
		/// the market's refresh, how often the team chat refreshes, the one team league (30 members),
		/// the VIP levels and VIP time for gold, the drift tracks and the macro detector's Turing test.
		/// </summary>
		public static Config CreateConfig()
		{
			var config = new Config
			{
				CarBoosterLimits = new Dictionary<CarBooster, int>(),
				ConsumableLimits = new Dictionary<Consumable, int>(),
				RatePopupPerRaceCount = 10,
				JoinTeamPopupPerRaceCount = 5,
				FreeManagerRacesLimit = 10,
				TeamTournamentWinsCountThreshold = 3,
				MarketConfig = new MarketConfig { RefreshCooldownInSeconds = 3600 },
				TeamConfig = new TeamConfig { ChatRefreshIntervalInSeconds = 5, ChatRefreshIntervalInSecondsWhileOnMap = 30, ChatMessageLimit = 50, Entries = new Dictionary<TeamLeague, Dictionary<TeamLeagueLevel, TeamLeagueLevelConfig>> { { TeamLeague.BRONZE, new Dictionary<TeamLeagueLevel, TeamLeagueLevelConfig> { { TeamLeagueLevel.ONE, new TeamLeagueLevelConfig { MinRating = 0, MaxMembers = 30 } } } } } },
				CrewRacerConfig = new CrewRacerConfig { WorksConfig = new Dictionary<CrewRacerWorkType, CrewRacerWorkConfig>() },
				AchievementLevels = new List<AchievementLevel>(),
				ClanRanks = new List<ClanRank>(),
				DriftConfig = new OfflineDriftManager().CreateDriftConfig(),
				SocialNetworkLikeRewards = new Dictionary<SocialNetwork, Price>(),
				// Three VIP levels, and VIP time sold for gold: a week or a month.
				VipConfig = new VipConfig
				{
					Levels = new List<VipLevel>
					{
						new VipLevel { Points = 0, Bonuses = new List<VipBonus>(), ProductIds = new List<string>() },
						new VipLevel { Points = 100, Bonuses = new List<VipBonus>(), ProductIds = new List<string>() },
						new VipLevel { Points = 500, Bonuses = new List<VipBonus>(), ProductIds = new List<string>() }
					},
					VipStatusPurchase = new VipStatusPurchase
					{
						Purchases = new List<VipStatusPurchase> { new VipStatusPurchase { Days = 7, Gold = 100 }, new VipStatusPurchase { Days = 30, Gold = 300 } }
					}
				},
				// The macro detector's: taps kept five minutes, looked at every ten seconds, 3 pixels apart at most.
				TuringTest = new TuringTestConfig { DataTTLInSeconds = 300, DataCheckPeriodInSeconds = 10, DeltaPosition = 3 },
				SuspensionTuningConfig = new SuspensionTuningConfig { Parameters = new Dictionary<SuspensionTuningParameter, SuspensionTuningParameterConfig>(), Levels = new Dictionary<SuspensionTuningLevel, int>() },
			};
			foreach (CarBooster booster in Enum.GetValues(typeof(CarBooster)))
				config.CarBoosterLimits[booster] = 10;
			foreach (SocialNetwork network in Enum.GetValues(typeof(SocialNetwork)))
				config.SocialNetworkLikeRewards[network] = new Price { PremiumAmount = 5 };
			foreach (Consumable consumable in Enum.GetValues(typeof(Consumable)))
				config.ConsumableLimits[consumable] = 99;
			foreach (CrewRacerWorkType work in Enum.GetValues(typeof(CrewRacerWorkType)))
				config.CrewRacerConfig.WorksConfig[work] = new CrewRacerWorkConfig { WorkTimeInSeconds = 3600, SpeedUpPriceId = 0, CooldownInSeconds = 600 };
			return config;
		}
	}
}
