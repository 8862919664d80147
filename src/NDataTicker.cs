/*
 * Keeps a queue of pending in-game notices (achievements, achievement levels, plain and team
 * messages, league-rank changes, car likes) and shows them one at a time. Profile updates and
 * game-event syncs fill the queue. ShowNextTicker opens a view for the entry at index, but only
 * when no other ticker view is still open. Each view's hidden callback runs OnTickerViewHidden,
 * which removes that entry and calls ShowNextTicker again, so the queue drains in a chain. When
 * nothing is left to show, server tickers marked as shown on the profile are reported back. Static
 * helpers reach one shared instance through TickersDataInstance, and the bindable properties at
 * the end carry the current ticker's display state to the views.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EZData;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;
using UnityEngine;
using Debug = UnityEngine.Debug;

public class NDataTicker : Context, ICleanable
{
	/// <summary>
	/// Cached shared instance; Cleanup sets it back to null so the next access looks the context up
	/// again.
	/// </summary>
	private static NDataTicker _tickersDataInstance;

	/// <summary>
	/// When true, newly completed achievements from a profile update are not queued; every other
	/// ticker kind is unaffected.
	/// </summary>
	public static bool DisableAchievementsTickers;

	[Inject]
	private PlayerManager playerManager;

	[Inject]
	private EVTELIX.Settings settings;

	[Inject]
	private ApplicationEventDispatcher appEventDispatcher;

	[Inject]
	private UIManager uiManager;

	/// <summary>
	/// Position in tickers of the entry ShowNextTicker tries next; OnTickerViewHidden moves it back
	/// after a removal.
	/// </summary>
	private int index;

	/// <summary>
	/// Queue in insertion order; an entry stays here until its view reports being hidden.
	/// </summary>
	private readonly List<Ticker> tickers = new List<Ticker>();

	public enum TickerType
	{
		Achievement, 
		Message, 
		AchievementLevel, 
		CarLike, 
		CarLikeCount, 
		UserLeagueRank, 
		TeamsMessage
	}

	/// <summary>
	/// A value type, so tickers.IndexOf finds an entry by field-wise equality rather than by
	/// reference.
	/// </summary>
	public struct Ticker
	{
		public TickerType TickerType;
		public Achievement Achievement;
		public string Message;
		public AchievementLevel AchievementLevel;
		/// <summary>
		/// For UserLeagueRank entries this holds the league level cast to int; other kinds keep the
		/// default of 1.
		/// </summary>
		public int StarsCount;
		public Action OnTickerHidden;
	}

	public event Action OnShown;

	public event Action OnHidden;

	/// <summary>
	/// Injection has to run before subscribing, because the handlers are attached to the injected
	/// dispatcher and UI manager; Cleanup detaches the same three handlers.
	/// </summary>
	public NDataTicker()
	{
		DependencyInjector.InjectObject(this);
		appEventDispatcher.OnProfileUpdate += HandleProfileUpdate;
		appEventDispatcher.OnGameEventsSync += HandleGameEventsSync;
		uiManager.OnViewCreated += this.OnViewInstantiated;
	}

	public static NDataTicker TickersDataInstance
	{
		get
		{
			if (_tickersDataInstance == null)
			{
				_tickersDataInstance = N2ORootContext.GetContext<NDataTicker>();
			}
			return _tickersDataInstance;
		}
	}

	/// <summary>
	/// The key is localized first; the message is dropped if the localized text is empty or already
	/// queued as a Message.
	/// </summary>
	public static void ShowMessage(string messageLocKey, Action onTickerHidden)
	{
		ShowLocalizedMessage(messageLocKey.Localize(), onTickerHidden);
	}

	public static void ShowMessage(string messageLocKey)
	{
		ShowLocalizedMessage(messageLocKey.Localize());
	}

	/// <summary>
	/// ShowNextTicker is called only when the message was actually queued, and it still waits if
	/// another ticker view is open.
	/// </summary>
	public static void ShowLocalizedMessage(string message, Action onTickerHidden)
	{
		if (TickersDataInstance.AddMessageTicker(message, onTickerHidden))
		{
			TickersDataInstance.ShowNextTicker();
		}
	}

	public static void ShowLocalizedMessage(string message)
	{
		if (TickersDataInstance.AddMessageTicker(message))
		{
			TickersDataInstance.ShowNextTicker();
		}
	}

	public static void ShowTeamsMessage(string messageLocKey)
	{
		if (TickersDataInstance.AddTeamsMessageTicker(messageLocKey.Localize()))
		{
			TickersDataInstance.ShowNextTicker();
		}
	}

	public int CountLeft
	{
		get
		{
			return this.tickers.Count;
		}
	}

	/// <summary>
	/// Appends with no checks; the public Add methods do the null, empty and duplicate filtering
	/// before calling this.
	/// </summary>
	private void AddTicker(TickerType type, Achievement achievement = null, string message = "", AchievementLevel achievementLevel = null, int starsCount = 1, Action onTickerHidden = null)
	{
		this.tickers.Add(new Ticker
		{
			TickerType = type, 
			Achievement = achievement, 
			Message = message, 
			AchievementLevel = achievementLevel, 
			StarsCount = starsCount, 
			OnTickerHidden = onTickerHidden
		});
	}

	/// <summary>
	/// Sets TickerShown before raising OnShown; assigning TickerTypeString for the next ticker
	/// clears it again.
	/// </summary>
	public void TickerShowAnimated()
	{
		TickerShown = true;
		if (OnShown != null)
		{
			OnShown();
		}
	}

	/// <summary>
	/// OnHidden is not raised while the loading screen is shown.
	/// </summary>
	public void TickerHideAnimated()
	{
		if (!uiManager.IsLoadingShown() && OnHidden != null)
		{
			OnHidden();
		}
	}

	public void ReInject()
	{
		DependencyInjector.InjectObject(this);
	}

	public void ClearEvents()
	{
		OnShown = null;
		OnHidden = null;
	}

	/// <summary>
	/// Must run before the instance is dropped, otherwise the dispatcher and UI manager keep
	/// calling handlers on this object.
	/// </summary>
	public void Cleanup()
	{
		appEventDispatcher.OnProfileUpdate -= HandleProfileUpdate;
		appEventDispatcher.OnGameEventsSync -= HandleGameEventsSync;
		uiManager.OnViewCreated -= this.OnViewInstantiated;
		_tickersDataInstance = null;
	}

	/// <summary>
	/// Every newly created view retries the queue, so a ticker held back by an open ticker view
	/// gets another chance.
	/// </summary>
	private void OnViewInstantiated(GameObject s)
	{
		ShowNextTicker();
	}

	/// <summary>
	/// Compares the current profile with the fields the update actually sets (__isset); a field the
	/// update does not set counts as unchanged. When the profile's Version is 0, the
	/// achievement-level, clan-rank, team and market comparisons are skipped, while racer rating,
	/// achievements, likes and server tickers are still handled. Everything is queued first, and a
	/// single ShowNextTicker at the end starts the display.
	/// </summary>
	private void HandleProfileUpdate(EVTELIX.Profile profile, EVTELIX.Network.Thrift.Model.Profile update)
	{
		if (profile == null || update == null)
		{
			return;
		}
		bool wasZeroProfile = profile.Version == 0;
		int oldAchievementLevel = profile.AchievementLevel;
		int oldClanRank = profile.ClanRank;
		List<MarketItem> oldMarketItems = profile.MarketItemsOnSale;
		Dictionary<long, int> carLikes = profile.CarLikes;
		int newAchievementLevel = (update.__isset.achievementLevel ? update.AchievementLevel : oldAchievementLevel);
		int newClanRank = (update.__isset.clanRank ? update.ClanRank : oldClanRank);
		List<MarketItem> newMarketItems = (update.__isset.marketItems ? update.MarketItems : null);
		Dictionary<long, int> playerCarLikes = (update.__isset.playerCarLikes ? update.PlayerCarLikes : null);
		UpdateRacerRating(profile, update);
		List<Achievement> newCompletedAchievements = EVTELIX.Profile.GetNewCompletedAchievements(profile.AllAchievements, update.Achievements);
		List<Achievement> reportableAchievements = newCompletedAchievements.Where(SocialAchievementsHelper.CanReport).ToList();
		if (reportableAchievements.Any() && !DisableAchievementsTickers)
		{
			AddAchievementsToOrder(reportableAchievements);
		}
		// A level decrease queues nothing because the loop below does not run.
		if (!wasZeroProfile && profile.IsAchievementLevel && oldAchievementLevel != newAchievementLevel)
		{
			// One ticker for each level passed: going from 3 to 5 queues levels 4 and 5.
			for (int i = oldAchievementLevel + 1; i <= newAchievementLevel; i++)
			{
				AddAchievementLevelTicker(settings.Config.GetAchievementLevel(i, profile.AchievementLevelVersion));
			}
		}
		if (!wasZeroProfile && profile.IsClanMember && oldClanRank != newClanRank)
		{
			string message = ("Clan_" + profile.Clan + "_Rank_" + newClanRank).Localize();
			AddMessageTicker("labelNewRankTicker".Localize(message));
		}
		UpdateTeamChanges(profile, update, wasZeroProfile);
		UpdateOldMarketItems(update, wasZeroProfile, oldMarketItems, newMarketItems);
		if (playerCarLikes != null)
		{
			// Compares total likes across all cars: old {car1: 3, car2: 2} = 5 and new {car1: 4,
			// car2: 4} = 8 gives 3, so a ticker is queued; a drop or no change queues none.
			int likesDelta = playerCarLikes.Sum((KeyValuePair<long, int> x) => x.Value) - carLikes.Sum((KeyValuePair<long, int> x) => x.Value);
			if (likesDelta > 0)
			{
				AddCarLikeTicker("labelLikesCount".Localize(likesDelta.ToString("0")));
			}
		}
		if (update.__isset.tickers)
		{
			foreach (EVTELIX.Network.Thrift.Model.Ticker ticker in update.Tickers)
			{
				// Only server tickers not yet marked as shown on the profile are handled.
				if (!profile.Tickers.IsTickerShown(ticker))
				{
					ShowServerTicker(ticker);
				}
			}
		}
		ShowNextTicker();
	}

	private void HandleGameEventsSync(PlayerCar playerCar, ChallengeEventSyncDetails syncDetails)
	{
		// Shows the "finished, not in top" message at most once per event id, because the id is
		// stored in cross-session data before the message is queued.
		if (syncDetails != null && syncDetails.__isset.shortTermLeaderboardFinalStats && !syncDetails.ShortTermLeaderboardFinalStats.IsInTop() && !settings.Profile.CrossSessionData.ShortTermFinalStatsNotInTopTickersShownEventIds.Contains(syncDetails.ShortTermLeaderboardFinalStats.EventId))
		{
			settings.Profile.CrossSessionData.AddEventIdToNotInTopTickersShownEventIds(syncDetails.ShortTermLeaderboardFinalStats.EventId);
			ShowMessage("labelWEEventFinishedTik".Localize(syncDetails.ShortTermLeaderboardFinalStats.EventLocalizedName.ParseServerLocalization()));
		}
	}

	/// <summary>
	/// Looks at every item that was on sale. An item that reappears in the update's inventory
	/// counts as unsold unless its id is among the cancelled sales. An item missing from both the
	/// inventory and the new market list counts as sold and gets its own ticker. When the update
	/// has no market list, a missing item produces nothing. At most one "not sold" message is
	/// queued for all unsold items.
	/// </summary>
	private void UpdateOldMarketItems(EVTELIX.Network.Thrift.Model.Profile update, bool wasZeroProfile, List<MarketItem> oldMarketItems, List<MarketItem> newMarketItems)
	{
		if (wasZeroProfile || oldMarketItems == null)
		{
			return;
		}
		List<InventoryItem> inventoryItems = update.InventoryItems;
		bool hasUnsoldItems = false;
		foreach (MarketItem oldMarket in oldMarketItems)
		{
			InventoryItem inventoryItem = null;
			if (inventoryItems != null)
			{
				inventoryItem = inventoryItems.Find((InventoryItem item) => item.Id == oldMarket.InventoryItem.Id);
			}
			if (inventoryItems != null && inventoryItem != null)
			{
				if (settings.Profile.CancelledSaleItemIds.Contains(inventoryItem.Id))
				{
					continue;
				}
				hasUnsoldItems = true;
			}
			else if (newMarketItems != null && newMarketItems.Find((MarketItem item) => item.InventoryItem.Id == oldMarket.InventoryItem.Id) == null)
			{
				string inventoryItemName = GetInventoryItemName(oldMarket.InventoryItem);
				if (inventoryItemName.Length > 0)
				{
					AddMessageTicker("labelItemSold".Localize(inventoryItemName));
				}
			}
		}
		if (hasUnsoldItems)
		{
			AddMessageTicker("labelBpNotSold".Localize());
		}
		// Cancelled ids are cleared only when the comparison ran, that is, the profile was not at
		// version 0 and had a market list.
		settings.Profile.CancelledSaleItemIds.Clear();
	}

	/// <summary>
	/// Returns an empty string for any other item kind or improver type; the caller then queues no
	/// "sold" ticker.
	/// </summary>
	private static string GetInventoryItemName(InventoryItem inventoryItem)
	{
		string result = string.Empty;
		if (inventoryItem.__isset.upgradeBlueprint)
		{
			result = ("Upgrade_" + inventoryItem.UpgradeBlueprint.Category + "_" + inventoryItem.UpgradeBlueprint.Unit).Localize();
		}
		else if (inventoryItem.__isset.upgradeBlueprintImprover)
		{
			switch (inventoryItem.UpgradeBlueprintImprover.Type)
			{
			case UpgradeBlueprintImproverType.UPGRADE_1:
			case UpgradeBlueprintImproverType.UPGRADE_2:
				result = "labelNewMechanicUpgraderName".Localize();
				break;
			case UpgradeBlueprintImproverType.MODIFY_1:
			case UpgradeBlueprintImproverType.MODIFY_2:
			case UpgradeBlueprintImproverType.MODIFY_3:
				result = "labelNewMechanicModifierName".Localize();
				break;
			}
		}
		return result;
	}

	/// <summary>
	/// Works out whether the player left, joined or was promoted within a team, and queues at most
	/// one message.
	/// </summary>
	private void UpdateTeamChanges(EVTELIX.Profile profile, EVTELIX.Network.Thrift.Model.Profile update, bool wasZeroProfile)
	{
		bool hasTeamChanges = update.__isset.teamId || update.__isset.teamPosition;
		if (wasZeroProfile || !hasTeamChanges)
		{
			return;
		}
		// An update without an id is treated as partial: missing team fields are copied from the
		// profile into the update object itself, so the comparison below reads current values
		// instead of unset ones.
		if (!update.__isset.id)
		{
			if (!update.__isset.teamId && !profile.IsTeamFree)
			{
				update.TeamId = profile.TeamId;
			}
			if (!update.__isset.teamPosition)
			{
				update.TeamPosition = profile.TeamPosition;
			}
		}
		bool wasInTeam = profile.IsTeamMember || profile.IsTeamLeader;
		bool isInTeam = update.TeamId > 0 && (update.TeamPosition == TeamPosition.LEADER || update.TeamPosition == TeamPosition.MEMBER);
		bool leftTeam = wasInTeam && !isInTeam;
		// Joining counts only as MEMBER; moving from no team straight to LEADER matches none of
		// the three cases and queues nothing.
		bool joinedTeam = !wasInTeam && isInTeam && update.TeamPosition == TeamPosition.MEMBER;
		bool stayedInTeam = wasInTeam && isInTeam;
		if (leftTeam)
		{
			AddTeamsMessageTicker("labelTeamLeft".Localize());
		}
		else if (joinedTeam)
		{
			AddTeamsMessageTicker("labelTeamJoined".Localize());
		}
		else if (stayedInTeam && !profile.IsTeamLeader && update.TeamPosition == TeamPosition.LEADER)
		{
			AddTeamsMessageTicker("labelTeamNewLeaderYou".Localize());
		}
	}

	/// <summary>
	/// Reads the rating for the current car's class level, taken from CAR_CLASS_LEVELS by tier and
	/// class, from both the old and the new data; a missing entry counts as 0. A ticker is queued
	/// only when the rank changes inside the same league; a change that crosses leagues queues
	/// none.
	/// </summary>
	private void UpdateRacerRating(EVTELIX.Profile profile, EVTELIX.Network.Thrift.Model.Profile update)
	{
		if (!update.__isset.racerRating)
		{
			return;
		}
		PlayerCar currentCar = profile.PlayerCars.CurrentCar;
		if (currentCar == null)
		{
			return;
		}
		Dictionary<CarClass, CarClassLevel> classLevels;
		network_commonConstants.CAR_CLASS_LEVELS.TryGetValue(currentCar.Tier, out classLevels);
		int oldRating = 0;
		if (classLevels != null && profile.RacerRating != null)
		{
			profile.RacerRating.TryGetValue(classLevels[currentCar.Class], out oldRating);
		}
		int newRating = 0;
		if (classLevels != null && update.RacerRating != null)
		{
			update.RacerRating.TryGetValue(classLevels[currentCar.Class], out newRating);
		}
		if (oldRating == newRating)
		{
			return;
		}
		UserRankData oldRank = Ranks.GetUserRank(settings, currentCar, oldRating);
		UserRankData newRank = Ranks.GetUserRank(settings, currentCar, newRating);
		if (!oldRank.Equals(newRank) && oldRank.League.Equals(newRank.League))
		{
			string leagueName = newRank.League.ToString().ToTitleCase();
			string messageLocKey = ("label" + leagueName + "Prom").Localize();
			// "%nick" is replaced before "%n"; in the other order "%n" would match the start of
			// "%nick" and turn it into "Iick".
			messageLocKey = messageLocKey.Replace("%nick", profile.Username);
			switch (newRank.Level)
			{
			case PlayerLeagueLevel.ONE:
				messageLocKey = messageLocKey.Replace("%n", "I");
				break;
			case PlayerLeagueLevel.TWO:
				messageLocKey = messageLocKey.Replace("%n", "II");
				break;
			case PlayerLeagueLevel.THREE:
				messageLocKey = messageLocKey.Replace("%n", "III");
				break;
			}
			AddUserLeagueRankTicker((int)newRank.Level, messageLocKey);
		}
	}

	private void ShowServerTicker(EVTELIX.Network.Thrift.Model.Ticker ticker)
	{
		EVTELIX.Profile profile = settings.Profile;
		// A false result means this ticker was already marked, so it is not queued twice.
		if (!profile.Tickers.MarkTickerAsShown(ticker))
		{
			return;
		}
		// Only TEAM_JOIN_REQUEST_REJECTED queues a message; other types are just marked as shown,
		// which is enough for them to be reported to the server later.
		switch (ticker.Type)
		{
		case EVTELIX.Network.Thrift.Model.TickerType.TEAM_JOIN_REQUEST_REJECTED:
		{
			string tickerParameter = ticker.GetTickerParameter(0).Value_string;
			AddMessageTicker("labelTeamCancelConfirmation".Localize(tickerParameter));
			break;
		}
		}
	}

	public void AddAchievementsToOrder(List<Achievement> list)
	{
		if (list != null)
		{
			foreach (Achievement item in list)
			{
				// An achievement is queued only if its "-name" localization key exists; otherwise
				// it is logged and skipped.
				string key = item.Prefix() + "-name";
				if (key.IsLocalizationKeyExists())
				{
					AddTicker(TickerType.Achievement, item);
				}
				else
				{
					Debug.Log("NDataticker.AddAchievementsToOrder: ticker will not be shown because no localization for achievement [" + item + "]");
				}
			}
		}
	}

	/// <summary>
	/// The return value tells static callers whether to call ShowNextTicker; false means the text
	/// was empty or the same text is already queued as a Message.
	/// </summary>
	public bool AddMessageTicker(string message, Action onTickerHidden = null)
	{
		if (string.IsNullOrEmpty(message))
		{
			return false;
		}
		if (CheckMessageDublicate(TickerType.Message, message))
		{
			return false;
		}
		string tickerMessage = message;
		AddTicker(TickerType.Message, null, tickerMessage, null, 1, onTickerHidden);
		return true;
	}

	public bool AddCarLikeTicker(string message)
	{
		if (string.IsNullOrEmpty(message))
		{
			return false;
		}
		if (CheckMessageDublicate(TickerType.CarLike, message))
		{
			return false;
		}
		AddTicker(TickerType.CarLike, null, message);
		return true;
	}

	public bool AddCarLikeCount(string message)
	{
		if (string.IsNullOrEmpty(message))
		{
			return false;
		}
		if (CheckMessageDublicate(TickerType.CarLikeCount, message))
		{
			return false;
		}
		AddTicker(TickerType.CarLikeCount, null, message);
		return true;
	}

	public bool AddAchievementLevelTicker(AchievementLevel achievementLevel)
	{
		if (achievementLevel == null)
		{
			return false;
		}
		foreach (Ticker ticker in tickers)
		{
			// Compares AchievementLevel by reference, so only the same object counts as a
			// duplicate.
			if (ticker.TickerType == TickerType.AchievementLevel && ticker.AchievementLevel == achievementLevel)
			{
				return false;
			}
		}
		AddTicker(TickerType.AchievementLevel, null, null, achievementLevel);
		return true;
	}

	/// <summary>
	/// The key is localized here as well. A duplicate with the same text and level returns true, so
	/// the caller treats it as queued, while empty text returns false.
	/// </summary>
	public bool AddUserLeagueRankTicker(int rank, string messageLocKey)
	{
		string localizedMessage = messageLocKey.Localize();
		if (string.IsNullOrEmpty(localizedMessage))
		{
			return false;
		}
		foreach (Ticker ticker in tickers)
		{
			if (ticker.TickerType == TickerType.UserLeagueRank && ticker.Message == localizedMessage && ticker.StarsCount == rank)
			{
				return true;
			}
		}
		AddTicker(TickerType.UserLeagueRank, null, localizedMessage, null, rank);
		return true;
	}

	public bool AddTeamsMessageTicker(string message)
	{
		if (string.IsNullOrEmpty(message))
		{
			return false;
		}
		if (CheckMessageDublicate(TickerType.TeamsMessage, message))
		{
			return false;
		}
		AddTicker(TickerType.TeamsMessage, null, message);
		return true;
	}

	/// <summary>
	/// Opens exactly one view for the entry at index and subscribes to its hidden callback, which
	/// keeps the chain going. Assigning TickerTypeString first also resets TickerFullView and
	/// TickerShown for the new ticker.
	/// </summary>
	public void ShowNextTicker()
	{
		if (tickers.Count == 0)
		{
			SupressTickersOnServer();
			return;
		}
		// Index past the end is handled like an empty queue.
		if (tickers.Count <= index)
		{
			SupressTickersOnServer();
			return;
		}
		// Returns without changing index; the next view creation or profile update tries again.
		if (!IsTickerCanBeShown())
		{
			return;
		}
		Ticker ticker = tickers[index];
		TickerTypeString = ticker.TickerType.ToString();
		switch (ticker.TickerType)
		{
		case TickerType.Message:
		case TickerType.TeamsMessage:
		{
			VMInfoTicker vMInfoTicker = uiManager.Open<VMInfoTicker>();
			vMInfoTicker.InitTicker(ticker);
			vMInfoTicker.View.onHiddenCallback += delegate
			{
				OnTickerViewHidden(vMInfoTicker);
			};
			break;
		}
		case TickerType.UserLeagueRank:
		{
			VMUserLeagueRankTicker vMULRTicker = uiManager.Open<VMUserLeagueRankTicker>();
			vMULRTicker.InitTicker(ticker);
			vMULRTicker.View.onHiddenCallback += delegate
			{
				OnTickerViewHidden(vMULRTicker);
			};
			break;
		}
		case TickerType.CarLike:
		{
			VMCarLikePopup vMCLPopup = uiManager.Open<VMCarLikePopup>();
			vMCLPopup.InitTicker(ticker);
			vMCLPopup.View.onHiddenCallback += delegate
			{
				OnTickerViewHidden(vMCLPopup);
			};
			break;
		}
		case TickerType.CarLikeCount:
		{
			VMCarLikeStatus vMCLStatus = uiManager.Open<VMCarLikeStatus>();
			vMCLStatus.InitTicker(ticker);
			vMCLStatus.View.onHiddenCallback += delegate
			{
				OnTickerViewHidden(vMCLStatus);
			};
			break;
		}
		case TickerType.Achievement:
		case TickerType.AchievementLevel:
		{
			VMAchievementPopup vMAchievementTicker = uiManager.Open<VMAchievementPopup>();
			vMAchievementTicker.InitTicker(ticker);
			vMAchievementTicker.View.onHiddenCallback += delegate
			{
				OnTickerViewHidden(vMAchievementTicker);
			};
			break;
		}
		// An unknown type is skipped by moving index forward and recursing; the entry itself stays
		// in the list.
		default:
			index++;
			ShowNextTicker();
			break;
		}
	}

	/// <summary>
	/// Runs the entry's own callback first, then removes the first field-equal entry and moves
	/// index back by one. Example: with [A, B, C] and index 1, hiding B removes it, and index
	/// becomes max(0, 1 - 1) = 0, so A is tried next. When the last entry is removed, the next call
	/// finds an empty list and reports to the server whatever index holds.
	/// </summary>
	private void OnTickerViewHidden(DeprecatedViewModelAbstract viewModel)
	{
		VMTicker tickerViewModel = viewModel as VMTicker;
		if (!(tickerViewModel == null))
		{
			Ticker ticker = tickerViewModel.Ticker;
			if (ticker.OnTickerHidden != null)
			{
				ticker.OnTickerHidden();
			}
			int tickerIndex = tickers.IndexOf(ticker);
			if (tickerIndex >= 0)
			{
				tickers.RemoveAt(tickerIndex);
			}
			index = Mathf.Clamp(tickerIndex - 1, 0, tickers.Count - 1);
			ShowNextTicker();
		}
	}

	/// <summary>
	/// Any of the five ticker view models whose view is not Closed blocks the next ticker.
	/// </summary>
	private bool IsTickerCanBeShown()
	{
		VMInfoTicker infoTicker = uiManager.GetViewModel<VMInfoTicker>();
		if (infoTicker != null && !infoTicker.View.Closed)
		{
			return false;
		}
		VMAchievementPopup achievementPopup = uiManager.GetViewModel<VMAchievementPopup>();
		if (achievementPopup != null && !achievementPopup.View.Closed)
		{
			return false;
		}
		VMCarLikeStatus carLikeStatus = uiManager.GetViewModel<VMCarLikeStatus>();
		if (carLikeStatus != null && !carLikeStatus.View.Closed)
		{
			return false;
		}
		VMCarLikePopup carLikePopup = uiManager.GetViewModel<VMCarLikePopup>();
		if (carLikePopup != null && !carLikePopup.View.Closed)
		{
			return false;
		}
		VMUserLeagueRankTicker leagueRankTicker = uiManager.GetViewModel<VMUserLeagueRankTicker>();
		if (leagueRankTicker != null && !leagueRankTicker.View.Closed)
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Sends the server tickers marked as shown; only on success are they removed from the profile.
	/// The failure callback does nothing, so they stay and are sent again the next time the queue
	/// runs empty.
	/// </summary>
	private void SupressTickersOnServer()
	{
		if (settings == null)
		{
			return;
		}
		EVTELIX.Profile profile = settings.Profile;
		if (profile == null || profile.Tickers == null)
		{
			return;
		}
		List<EVTELIX.Network.Thrift.Model.Ticker> shownTickers = profile.Tickers.ShownTickers;
		if (shownTickers.Any())
		{
			playerManager.SuppressTickers(shownTickers, delegate
			{
				profile.Tickers.RemoveShownTickers(shownTickers);
			}, delegate
			{
			});
		}
	}

	/// <summary>
	/// Exact, case-sensitive text match within the same ticker type only.
	/// </summary>
	private bool CheckMessageDublicate(TickerType type, string message)
	{
		foreach (Ticker ticker in tickers)
		{
			if (ticker.TickerType == type && ticker.Message == message)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// The properties below wrap EZData Property objects so views can bind to them; each setter
	/// pushes the value into its Property.
	/// </summary>
	protected readonly Property<string> privateTickerTypeStringProperty = new Property<string>(string.Empty);

	public Property<string> TickerTypeStringProperty
	{
		get
		{
			return this.privateTickerTypeStringProperty;
		}
	}

	public string TickerTypeString
	{
		get
		{
			return this.TickerTypeStringProperty.GetValue();
		}
		// Switching to a new ticker type also resets the full-view and shown flags, so each ticker
		// starts hidden.
		set
		{
			this.TickerTypeStringProperty.SetValue(value);
			this.TickerFullView = false;
			this.TickerShown = false;
		}
	}

	protected readonly Property<bool> privateTickerFullViewProperty = new Property<bool>(false);

	public Property<bool> TickerFullViewProperty
	{
		get
		{
			return this.privateTickerFullViewProperty;
		}
	}

	public bool TickerFullView
	{
		get
		{
			return this.TickerFullViewProperty.GetValue();
		}
		// Setting this to false also clears TickerShown; setting it to true leaves TickerShown as
		// it is.
		set
		{
			this.TickerFullViewProperty.SetValue(value);
			if (!value)
			{
				this.TickerShown = false;
			}
		}
	}

	protected readonly Property<bool> privateTickerShownProperty = new Property<bool>(false);

	public Property<bool> TickerShownProperty
	{
		get
		{
			return this.privateTickerShownProperty;
		}
	}

	public bool TickerShown
	{
		get
		{
			return this.TickerShownProperty.GetValue();
		}
		set
		{
			this.TickerShownProperty.SetValue(value);
		}
	}

	/// <summary>
	/// The remaining text, level, icon and sprite properties have plain setters with no side
	/// effects on other properties.
	/// </summary>
	protected readonly Property<string> privateTickerTextProperty = new Property<string>(string.Empty);

	public Property<string> TickerTextProperty
	{
		get
		{
			return this.privateTickerTextProperty;
		}
	}

	public string TickerText
	{
		get
		{
			return this.TickerTextProperty.GetValue();
		}
		set
		{
			this.TickerTextProperty.SetValue(value);
		}
	}

	protected readonly Property<string> privateTickerAchievementLevelProperty = new Property<string>(string.Empty);

	public Property<string> TickerAchievementLevelProperty
	{
		get
		{
			return this.privateTickerAchievementLevelProperty;
		}
	}

	public string TickerAchievementLevel
	{
		get
		{
			return this.TickerAchievementLevelProperty.GetValue();
		}
		set
		{
			this.TickerAchievementLevelProperty.SetValue(value);
		}
	}

	protected readonly Property<string> privateTickerTextSecondaryProperty = new Property<string>(string.Empty);

	public Property<string> TickerTextSecondaryProperty
	{
		get
		{
			return this.privateTickerTextSecondaryProperty;
		}
	}

	public string TickerTextSecondary
	{
		get
		{
			return this.TickerTextSecondaryProperty.GetValue();
		}
		set
		{
			this.TickerTextSecondaryProperty.SetValue(value);
		}
	}

	protected readonly Property<string> privateTickerIconNameProperty = new Property<string>(string.Empty);

	public Property<string> TickerIconNameProperty
	{
		get
		{
			return this.privateTickerIconNameProperty;
		}
	}

	public string TickerIconName
	{
		get
		{
			return this.TickerIconNameProperty.GetValue();
		}
		set
		{
			this.TickerIconNameProperty.SetValue(value);
		}
	}

	protected readonly Property<string> privateTickerAchievementSpriteProperty = new Property<string>(string.Empty);

	public Property<string> TickerAchievementSpriteProperty
	{
		get
		{
			return this.privateTickerAchievementSpriteProperty;
		}
	}

	public string TickerAchievementSprite
	{
		get
		{
			return this.TickerAchievementSpriteProperty.GetValue();
		}
		set
		{
			this.TickerAchievementSpriteProperty.SetValue(value);
		}
	}
}
