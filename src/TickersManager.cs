/*
 * Queues short in-game notices (achievements, achievement levels, car likes, team messages and
 * plain messages) and shows them one at a time on the UI ticker. Profile updates are compared with
 * the current profile to work out which notices to enqueue. Game event syncs add a one-off message
 * per event. The public Show methods try to display at once, and closing the ticker, a screen or
 * the loading overlay retries. Nothing is shown while loading is visible, a ticker is active, a
 * race is still running or a prize box is in progress. When the queue drains, the server tickers
 * already displayed are reported back, and loading any scene other than Lobby drops everything
 * pending.
 */
using Car = EVTELIX.Cars.Car;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;
using System;
using System.Collections.Generic;
using System.Linq;
using Challenge = EVTELIX.Network.Thrift.Model.Challenge;
using Profile = EVTELIX.Profile;
using PlayerAchievementType = EVTELIX.Network.Thrift.Model.AchievementType;

public partial class TickersManager : IDisposable {
	/// <summary>
	/// Chooses the icon and text layout in ShowNextTicker, and duplicate detection compares entries
	/// of the same type only.
	/// </summary>
	public enum TickerDataType {
		Achievement,
		Message,
		AchievementLevel,
		CarLikes,
		TeamsMessage
	}

	public partial struct TickerData {
		/// <summary>
		/// Final localized text for Message, TeamsMessage and CarLikes entries; achievement entries
		/// leave it null and build their text when shown.
		/// </summary>
		public string Message;
		public TickerDataType Type;
		/// <summary>
		/// Set only for Achievement entries, while AchievementLevel is set only for
		/// AchievementLevel entries.
		/// </summary>
		public Achievement Achievement;
		public AchievementLevel AchievementLevel;
	}
	
	/// <summary>
	/// Fetched lazily from uiManager, and OnClosed is subscribed once, on the first non-null
	/// result; while the UI has no ticker this returns null and the lookup repeats on the next
	/// access.
	/// </summary>
	private Ticker Ticker {
		get {
			if (ticker == null) {
				ticker = uiManager.Ticker;
				if (ticker != null) {
					ticker.OnClosed += OnTickerClosed;
				}
			}
			return ticker;
		}
	}
	public int Count {
		get { return tickersQueue.Count; }
	}
	
	[Inject] private EVTELIX.Settings settings;
	[Inject] private UIManager uiManager;
	[Inject] private UIAssetManager uiAssetManager;
	[Inject] private EnvironmentManager envManager;
	[Inject] private ApplicationEventDispatcher applicationEventDispatcher;
	
	/// <summary>
	/// When true, completed achievements from profile updates are not enqueued, but level, clan,
	/// team, market, likes and server notices still are.
	/// </summary>
	public bool DisableAchievementsProcessOnProfileUpdate = false;
	
	/// <summary>
	/// FIFO order of display; currentTicker keeps the last dequeued entry so a message identical to
	/// the one on screen is not queued again.
	/// </summary>
	private readonly Queue<TickerData> tickersQueue = new Queue<TickerData>();
	private TickerData currentTicker;
	private Ticker ticker;
	
	/// <summary>
	/// Every subscription made here is removed in Dispose.
	/// </summary>
	private void PostConstruct() {
		uiManager.OnScreenClosed += OnViewClosed;
		
		UnityEngine.SceneManagement.SceneManager.sceneLoaded += OnSceneLoaded;
		
		applicationEventDispatcher.BeforeProfileUpdate += HandleProfileUpdate;
		applicationEventDispatcher.OnGameEventsSync += HandleGameEventsSync;
	}
	
	public void Dispose() {
		uiManager.OnScreenClosed -= OnViewClosed;
		
		UnityEngine.SceneManagement.SceneManager.sceneLoaded -= OnSceneLoaded;

		applicationEventDispatcher.BeforeProfileUpdate -= HandleProfileUpdate;
		applicationEventDispatcher.OnGameEventsSync -= HandleGameEventsSync;

		// If the ticker was never fetched, reading the property here may subscribe OnClosed just
		// before it is removed again.
		if (Ticker != null) {
			Ticker.OnClosed -= OnTickerClosed;
		}
	}

    /// <summary>
    /// Old values are read from the profile before comparison; fields the update leaves unset fall
    /// back to the old value so they report no change. A profile at version 0 is treated as a first
    /// load, and level, clan, team and market notices are skipped for it.
    /// </summary>
    private void HandleProfileUpdate(EVTELIX.Profile profile, EVTELIX.Network.Thrift.Model.Profile update) {
        if (profile == null || update == null) { return; }
        
        bool wasZeroProfile = profile.Version == 0;
        int achievementLevel = profile.AchievementLevel;
        int clanRank = profile.ClanRank;
        List<MarketItem> oldMarketItems = profile.MarketItemsOnSale;
        Dictionary<long, int> oldCarLikes = profile.Thrift.PlayerCarLikes;
        
        int newAchievementLevel = update.__isset.achievementLevel ? update.AchievementLevel : achievementLevel;
        int newClanRank = update.__isset.clanRank ? update.ClanRank : clanRank;
        List<MarketItem> newMarketItems = update.__isset.marketItems ? update.MarketItems : null;
        Dictionary<long, int> newCarLikes = update.__isset.playerCarLikes ? update.PlayerCarLikes : null;
        										
        List<Achievement> newAchievements = Profile.GetNewCompletedAchievements(profile.AllAchievements, update.Achievements, checkEmptyProfile: false); 
        List<Achievement> reportableAchievements = GetReportableAchievements(newAchievements);
        if (reportableAchievements.Count > 0 && !DisableAchievementsProcessOnProfileUpdate) {
            ShowAchievementsList(reportableAchievements);
        }
        
        if (!wasZeroProfile && profile.IsAchievementLevel && achievementLevel != newAchievementLevel) {
			// Every level passed is announced in order, e.g. going from 3 to 5 enqueues levels 4
			// and 5.
			for(int i = (achievementLevel + 1); i <= newAchievementLevel; i++) {
				ShowAchievementLevel(settings.Config.GetAchievementLevel(i, profile.AchievementLevelVersion));
			}
		}
        
        if (!wasZeroProfile && profile.IsClanMember && clanRank != newClanRank) {     
            // Key built as "Clan_<clan>_Rank_<rank>" and localized to the rank's display name.
            string newRankName = ("Clan_" + profile.Clan + "_Rank_" + newClanRank).Localize();
            ShowLocalizedMessage("labelNewRankTicker".Localize(newRankName));
        }

        UpdateTeamChanges(profile, update, wasZeroProfile);

        UpdateOldMarketItems(update, wasZeroProfile, oldMarketItems, newMarketItems);
        
        if (newCarLikes != null) {
            // Likes are compared as totals over all cars, e.g. old {a:2, b:3} = 5 and new total 7
            // shows 2; a smaller total passes a negative count.
            int oldCount = oldCarLikes != null ? oldCarLikes.Values.Sum() : 0;
            int newCount = newCarLikes.Values.Sum();

            if (newCount != oldCount) {
                ShowCarLikes(newCount - oldCount);
            }
        }

        if (update.__isset.tickers) {
            foreach (var serverTicker in update.Tickers) {
                // ShowServerTicker marks each one as shown, so the same server ticker is not
                // announced twice.
                if (!profile.Tickers.IsTickerShown(serverTicker)) {
                    ShowServerTicker(serverTicker);
                }
            }
        }

        // Fires only on the transition from a positive count to zero; the manager counter below
        // follows the same rule.
        if (update.__isset.promoterRacesCount && update.PromoterRacesCount == 0 && profile.PromoterRacesCount > 0) {
            ShowMessage("labelPromoterMultipFinisTiker");
        }

        if (update.__isset.managerRacesCount && update.ManagerRacesCount == 0 && profile.ManagerRacesCount > 0) {
            ShowMessage("labelManagerMultipFinisTicker");
        }
        
		// With an empty queue this reports shown server tickers instead of displaying anything.
		ShowNextTicker();
    }

    /// <summary>
    /// SCORE_POINTS entries are inserted at index 0, so they end up in reverse order ahead of the
    /// rest, e.g. [A, S1, B, S2] becomes [S2, S1, A, B]. A null list yields an empty one.
    /// </summary>
    private List<Achievement> GetReportableAchievements(List<Achievement> achievements) {
        List<Achievement> res = new List<Achievement>();
        if (achievements == null) { return res; }
        foreach (var achievement in achievements) {
            if(achievement.Type == PlayerAchievementType.SCORE_POINTS) {
                // Supposedly, score points achievements should go first
                res.Insert(0, achievement);
            } else {
                res.Add(achievement);
            }
        }
        return res;
    }

    /// <summary>
    /// Runs only when the update touches team id or position and the profile is not a first load.
    /// </summary>
    private void UpdateTeamChanges(EVTELIX.Profile profile, EVTELIX.Network.Thrift.Model.Profile update, bool wasZeroProfile) {
        bool needTicker = update.__isset.teamId || update.__isset.teamPosition; 
        if (wasZeroProfile || !needTicker) { return; }

        // An update without an id carries only changed fields, so the missing team fields are
        // copied from the old profile into the update object itself. TeamId is copied only when
        // the profile has a team; otherwise it keeps its default.
        if (!update.__isset.id) {
            if (!update.__isset.teamId && profile.HasTeam) {
                update.TeamId = profile.TeamId;
            }
            if (!update.__isset.teamPosition) {
                update.TeamPosition = profile.TeamPosition;
            }
        }

        bool wasTeamMember = profile.IsTeamMember || profile.IsTeamLeader;
        // Membership needs a positive team id plus LEADER or MEMBER position.
        bool isTeamMember = update.TeamId > 0 && (update.TeamPosition == TeamPosition.LEADER || update.TeamPosition == TeamPosition.MEMBER);

        bool wasRemovedFromTeam = wasTeamMember && !isTeamMember;
        // Joining directly as LEADER matches none of the three cases, so no message is shown.
        bool wasAddedToTeam = !wasTeamMember && isTeamMember && update.TeamPosition == TeamPosition.MEMBER;
        bool wasSetNewLeader = wasTeamMember && isTeamMember;
        if (wasRemovedFromTeam) {
            ShowTeamsMessage("labelTeamLeft");
        } else if (wasAddedToTeam) {
            ShowTeamsMessage("labelTeamJoined");
        } else if (wasSetNewLeader && !profile.IsTeamLeader && update.TeamPosition == TeamPosition.LEADER) {
            ShowTeamsMessage("labelTeamNewLeaderYou");
        }
    }
    /// <summary>
    /// For each previous listing, a sale is announced when the item appears in neither the updated
    /// inventory nor the new listings. A listing whose item is back in inventory gets no sale
    /// message. If any such item's id is missing from the session's cancelled-sale ids,
    /// "labelBpNotSold" is shown once.
    /// </summary>
    private void UpdateOldMarketItems(EVTELIX.Network.Thrift.Model.Profile update, bool wasZeroProfile, List<MarketItem> oldMarketItems, List<MarketItem> newMarketItems) {
        if (wasZeroProfile || oldMarketItems == null) { return; }
        
        List<InventoryItem> inventoryItems = update.InventoryItems;
        bool anyCancelledItemSold = false;
        
        foreach (var oldMarket in oldMarketItems) {
            InventoryItem richUpdateInventory = null;
            if (inventoryItems != null) {
                richUpdateInventory = inventoryItems.Find(item => item.Id == oldMarket.InventoryItem.Id);
            }
            bool isOldItemFromMarketInUpdatedInventory = (inventoryItems != null) && (richUpdateInventory != null);

            bool cancelledItemSold = false;
            if (isOldItemFromMarketInUpdatedInventory) {
                if (!settings.Profile.Session.CancelledSaleItemIds.Contains(richUpdateInventory.Id)) {
                    anyCancelledItemSold = true;
                } else {
                    cancelledItemSold = true;
                }
            }
            
            // An update without market items leaves newMarketItems null, so no sale messages are
            // produced at all.
            if (isOldItemFromMarketInUpdatedInventory || (newMarketItems == null) || cancelledItemSold) { continue; }  

            MarketItem newMarketItem = newMarketItems.Find(item => item.InventoryItem.Id == oldMarket.InventoryItem.Id);
            if (newMarketItem != null) { continue; }
            
            string itemName = MarketManager.GetInventoryItemName(oldMarket.InventoryItem);
            // Items without a resolvable name are passed over without a message.
            if (itemName.Length > 0) {
                ShowLocalizedMessage("labelItemSold".Localize(itemName));
            }
        }

        if (anyCancelledItemSold) {
            ShowMessage("labelBpNotSold");
        }
        // Cancelled ids are cleared after every comparison that reaches this point, so they only
        // affect the next update.
        settings.Profile.Session.CancelledSaleItemIds.Clear();
    }

    private void ShowServerTicker(EVTELIX.Network.Thrift.Model.Ticker serverTicker) {
        // Only a ticker newly marked as shown and of type TEAM_JOIN_REQUEST_REJECTED produces a
        // message, with its first parameter as text; other types are just marked.
        if (settings.Profile.Tickers.MarkTickerAsShown(serverTicker) && serverTicker.Type == TickerType.TEAM_JOIN_REQUEST_REJECTED) {
            ShowLocalizedTeamsMessage("labelTeamCancelConfirmation".Localize(serverTicker.GetTickerParameter(0).Value_string));
        }
    }

    /// <summary>
    /// Shows a finish message only for short-term events where the player ended outside the top.
    /// Each event id is recorded in cross-session data before display, so the message appears at
    /// most once per event.
    /// </summary>
    private void HandleGameEventsSync(PlayerCar playerCar, ChallengeEventSyncDetails syncDetails) {
        if (syncDetails == null) { return; }
        if (!syncDetails.__isset.shortTermLeaderboardFinalStats) { return; }
        if (syncDetails.ShortTermLeaderboardFinalStats.IsInTop()) { return; }
        // Don't show ShortTerm event finished ticker many times
        if (settings.Profile.CrossSessionData.ShortTermFinalStatsNotInTopTickersShownEventIds.Contains(syncDetails.ShortTermLeaderboardFinalStats.EventId)) { return; }
        settings.Profile.CrossSessionData.AddEventIdToShortTermNotInTopTickersShownEventIds(syncDetails.ShortTermLeaderboardFinalStats.EventId);
        ShowLocalizedMessage("labelWEEventFinishedTik".Localize(syncDetails.ShortTermLeaderboardFinalStats.EventLocalizedName.ParseServerLocalization()));
    }

    /// <summary>
    /// The ticker closing frees the slot, so the next queued entry may be shown.
    /// </summary>
    private void OnTickerClosed(Ticker t) {
        CheckAndShowNextTicker();
    }
    
    public void ShowMessage(string messageLocKey) {
        ShowLocalizedMessage(messageLocKey.Localize());
    }

    /// <summary>
    /// Expects already localized text; an identical message already queued or on screen is dropped.
    /// </summary>
    public void ShowLocalizedMessage(string message) {
        AddMessageTicker(TickerDataType.Message, message);
        if (IsTickerCanBeShown()) {
            ShowNextTicker();
        }
    }
    
    public void ShowTeamsMessage(string messageLocKey) {
        ShowLocalizedTeamsMessage(messageLocKey.Localize());
    }
    
    public void ShowLocalizedTeamsMessage(string message) {
        AddMessageTicker(TickerDataType.TeamsMessage, message);
        if (IsTickerCanBeShown()) {
            ShowNextTicker();
        }
    }

    /// <summary>
    /// Achievements whose "&lt;prefix&gt;-name" key has no localization are skipped. Even for a
    /// null or empty list, the queue is still given a chance to display.
    /// </summary>
    public void ShowAchievementsList(List<Achievement> list) {
        if (list != null) {
            foreach (Achievement achievement in list) {
                string achievementKeyTemplate = achievement.Prefix() + "-name";
                if (achievementKeyTemplate.IsLocalizationKeyExists()) {
                    AddAchievementTicker(TickerDataType.Achievement, achievement, null);
                }
            }
        }

        if (IsTickerCanBeShown()) {
            ShowNextTicker();
        }
    }
        
    /// <summary>
    /// Null levels, e.g. a level missing from config, are ignored.
    /// </summary>
    public void ShowAchievementLevel(AchievementLevel achievementLevel) {
        if (achievementLevel == null) { return; }
        
        AddAchievementTicker(TickerDataType.AchievementLevel, null, achievementLevel);

        if (IsTickerCanBeShown()) {
            ShowNextTicker();
        }
    }
    
	public void ShowCarLikes(int likesCount) {
        // The "0" format prints the count as a whole number, e.g. 3 becomes "3".
        AddMessageTicker(TickerDataType.CarLikes, "labelLikesCount".Localize(likesCount.ToString("0")));
        
        if (IsTickerCanBeShown()) {
            ShowNextTicker();
        }
	}
    
    public void CheckAndShowNextTicker() {
        if (IsTickerCanBeShown()) {
            ShowNextTicker();
        }
    }

    /// <summary>
    /// Enqueues unless a duplicate exists. Removing OnLoadingHidden before adding it keeps exactly
    /// one subscription however many messages arrive. Only message-type entries subscribe here.
    /// </summary>
    private void AddMessageTicker(TickerDataType type, string message) {
        if (IsMessageAlreadyInQueue(type, message)) { return; }
        tickersQueue.Enqueue(
            new TickerData() {
                Type = type,
                Message = message,
            }
        );
        uiManager.Loading.OnEachHide -= OnLoadingHidden;
        uiManager.Loading.OnEachHide += OnLoadingHidden;
        
    }

    /// <summary>
    /// Only Achievement entries are checked for duplicates, and only against the queue, not against
    /// the ticker on screen; level entries are always added.
    /// </summary>
    private void AddAchievementTicker(TickerDataType type, Achievement achievement, AchievementLevel achievementLevel) {
        if (type == TickerDataType.Achievement && IsAchievementAlreadyInQueue(achievement)) { return; }
        TickerData data = new TickerData() {
            Type = type,
            Achievement = achievement,
            AchievementLevel = achievementLevel,
        };
        tickersQueue.Enqueue(data);
    }

    /// <summary>
    /// An empty queue triggers server suppression. If display is blocked, the queue is left
    /// untouched for a later retry. Otherwise one entry is dequeued and rendered by type, and an
    /// unknown type is skipped by recursing to the next entry.
    /// </summary>
    private void ShowNextTicker() {
        if (Count == 0) {
            SuppressTickersOnServer();
            return;
        }

        if (!IsTickerCanBeShown()) { return; }

        currentTicker = tickersQueue.Dequeue();
        
        switch (currentTicker.Type) {
            case TickerDataType.Message: {
                this.Ticker.Show(uiAssetManager.LoadSpriteFromAtlas("Icon-Info", "Main"), currentTicker.Message);
                break;
            }
            case TickerDataType.TeamsMessage: {
                this.Ticker.Show(uiAssetManager.LoadSpriteFromAtlas("Icon-Teams", "Main"), currentTicker.Message);
                break;
            }
            case TickerDataType.Achievement: {
                ShowAchievementTicker(currentTicker);
                break;
            }
            case TickerDataType.AchievementLevel: {
                ShowAchievementLevelTicker(currentTicker);
                break;
            }
            case TickerDataType.CarLikes: {
                this.Ticker.Show(uiAssetManager.LoadSpriteFromAtlas("Icon-Like", "Main"), currentTicker.Message);
                break;
            }
            default: {
                ShowNextTicker();
                break;
            }
        }
    }

    /// <summary>
    /// The unlock line prefers the first unlocked car, then a decal, and otherwise premium funds. A
    /// decal is looked up among the current car's stock decals; if none matches, the unlock line
    /// stays empty and the text ends with a bare newline.
    /// </summary>
    private void ShowAchievementLevelTicker(TickerData data) {
        AchievementLevel level = data.AchievementLevel;

        string displayedText = "labelNewAchievementLevel".Localize(level.Level.ToString("0"));
        string unlockedLine = string.Empty;
        if (level.UnlockCars != null && level.UnlockCars.Count > 0) {
            Car car = settings.Cars[level.UnlockCars.First()];
            unlockedLine = "labelNewContentUnlocked".Localize() + " " + "labelUnlockedContentCar".Localize() + " \""+ car.ModelName + "\"";
               
        } else if (level.UnlockDecals != null && level.UnlockDecals.Count > 0) {
            List<CustomizationAsset> decals = settings.Profile.PlayerCars.CurrentCar.StockCar.Customizations.Decals;
            CustomizationAsset newDecal = decals.FirstOrDefault(customInfo => customInfo.Id == level.UnlockDecals.First());
            if (newDecal != null) {
                unlockedLine = "labelNewContentUnlocked".Localize() + " " + "labelUnlockedContentDecal".Localize() + " \"" +
                               ("labelNameDecal" + newDecal.Id).Localize() + "\"";
            }
        } else {
            unlockedLine = "labelNewContentUnlocked".Localize() + " " + level.PremiumFunds.ToString("0") + " " + "labelUnlockedContentPremium".Localize();
        }
        
        this.Ticker.Show(uiAssetManager.LoadSpriteFromAtlas("Icon-Prizes", "Main"), displayedText + "\n" + unlockedLine);
    }

    private void ShowAchievementTicker(TickerData data) {
        string prefix = data.Achievement.Prefix();
        // Title and description come from the "-name" and "-descafter" keys under the
        // achievement's prefix.
        this.Ticker.Show(uiAssetManager.LoadSpriteFromAtlas("Icon-Prizes", "Main"), (prefix + "-name").Localize() + "\n" + (prefix + "-descafter").Localize());
    }

    /// <summary>
    /// Each null guard returns quietly. The shown list is sent to PlayerManager, and entries are
    /// removed locally only when its callback runs.
    /// </summary>
    private void SuppressTickersOnServer() {
        if (settings == null) { return; }
        var profile = settings.Profile;
        if (profile == null) { return; }
        var tickers = profile.Tickers;
        if (tickers == null) { return; }
        var shownTickers = tickers.ShownTickers;
        if (shownTickers == null || shownTickers.Count <= 0) { return; }

        var playerManager = DependencyInjector.Resolve<PlayerManager>();
        playerManager.SuppressTickers(shownTickers, () => {
            tickers.RemoveShownTickers(shownTickers);
        });
    }
    
    /// <summary>
    /// Display needs all four: no loading overlay, no active ticker object, no running race and no
    /// prize in progress. A drag race environment whose PlayerController is null counts as not
    /// ended, because &amp;&amp; binds tighter than ||.
    /// </summary>
    private bool IsTickerCanBeShown() {
        DragRaceEnvironment dragRaceEnvironment = envManager.GetDragRaceEnvironment();
        bool isEndedRace = dragRaceEnvironment == null || dragRaceEnvironment.PlayerController != null && dragRaceEnvironment.PlayerController.IsEnded;
        PrizeBoxManager prizeBoxManager = DependencyInjector.Resolve<PrizeBoxManager>();
        return !uiManager.Loading.Shown && !this.Ticker.gameObject.activeSelf && isEndedRace && !prizeBoxManager.IsPrizeInProgress;
    }
    
    private bool IsMessageAlreadyInQueue(TickerDataType type, string message) {
        // The entry on screen counts as a duplicate only while the ticker object is active.
        if (this.Ticker.gameObject.activeSelf && currentTicker.Type  == type && currentTicker.Message == message) { return true; }
        foreach (TickerData data in tickersQueue) {
            if (data.Type == type && data.Message == message) { return true; }
        }

        return false;
    }
    
    private bool IsAchievementAlreadyInQueue(Achievement achievement) {
        foreach (TickerData data in tickersQueue) {
            if (data.Type == TickerDataType.Achievement && data.Achievement.Equals(achievement)) { return true; }
        }
        return false;
    }
        
    /// <summary>
    /// Any screen closing may unblock display, so the queue is retried.
    /// </summary>
    private void OnViewClosed(ScreenController s) {
        ShowNextTicker();
    }
    
    /// <summary>
    /// Subscribed by AddMessageTicker, and it retries the queue each time loading hides.
    /// </summary>
    private void OnLoadingHidden() {
        ShowNextTicker();
    }

    private void OnSceneLoaded(UnityEngine.SceneManagement.Scene scene, UnityEngine.SceneManagement.LoadSceneMode mode) {
        // Clear tickersQueue when we entering from Lobby, bcs ticker must not be shown on race finishing, bcs of lots of 
        // requests and notifications comes in the end of race, especially when upgrades are available
        if (SceneExtensions.CurrentSceneName != "Lobby") {
            tickersQueue.Clear();
        }
    }
}
