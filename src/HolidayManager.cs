/*
 * Runs a holiday collection quest: during the configured special-appearance window, each profile
 * gets a random set of node tags to find. The quest and the tags already found are stored in the
 * profile's holiday quest maps. Init must run before use; it checks that the holiday's character
 * and collectible sprites exist, loads the full node pool through the config loader, and prepares
 * the current profile, and later profile switches repeat that preparation. UI code asks
 * CanShowNode, reports NodeWasShown and calls OnNodeClicked, which records progress and asks the
 * server for the award once every quest node is found.
 */
using System;
using System.Linq;
using EVTELIX.Client.Thrift.Model;
using EVTELIX.Network.Thrift.Model;

public class HolidayManager : IDisposable
{
    [Inject]
    protected EVTELIX.Settings Settings;
    [Inject]
    protected HolidayConfigLoader HolidayConfigLoader;
    [Inject]
    private EVTELIX.Network.Client client;
    [Inject]
    private UIManager uiManager;
    [Inject]
    private SpriteManager spriteManager;
    [Inject]
    private ApplicationEventDispatcher eventDispatcher;

    private bool initialized;
    private bool resourcesAvailable;

    private HolidayQuestNodes allNodes;
    private HolidayQuestNodes profileQuest;
    private HolidayQuestNodes profileProgress;

    public HolidayManager()
    {
    }

    /// <summary>
    /// Both bounds are exclusive, so at exactly the start or end timestamp the holiday counts as
    /// inactive.
    /// </summary>
    public bool IsHolidayActive
    {
        get
        {
            return
                Settings.Config.SpecialAppearanceConfig != null &&
                Settings.CurrentServerTimestamp > Settings.Config.SpecialAppearanceConfig.StartDate &&
                Settings.CurrentServerTimestamp < Settings.Config.SpecialAppearanceConfig.EndDate;
        }
    }

    public int TotalNodes
    {
        get
        {
            return profileQuest != null ? profileQuest.Nodes.Count : 0;
        }
    }

    public int FinishedNodes
    {
        get
        {
            return profileProgress != null ? profileProgress.Nodes.Count : 0;
        }
    }

    public SpecialAppearance? CurrentHoliday
    {
        get
        {
            if (!IsHolidayActive)
            {
                return null;
            }

            return Settings.Config.SpecialAppearanceConfig.SpecialAppearance;
        }
    }

    /// <summary>
    /// A points limit of zero or less disables the quest even while the holiday is active.
    /// </summary>
    protected bool IsQuestConfigured
    {
        get
        {
            return IsHolidayActive && Settings.Config.SpecialAppearanceConfig != null &&
                Settings.Config.SpecialAppearanceConfig.PointsLimit > 0;
        }
    }

    /// <summary>
    /// Done means equal counts. Since OnNodeClicked adds only tags that belong to the quest, equal
    /// counts there mean every quest node was found.
    /// </summary>
    private bool IsQuestDone
    {
        get
        {
            return profileProgress != null && profileQuest != null && profileProgress.Nodes.Count == profileQuest.Nodes.Count;
        }
    }

    /// <summary>
    /// resourcesAvailable is computed only in Init, so this stays false before Init has run. A
    /// profile that already holds the award for this appearance gets no quest.
    /// </summary>
    private bool IsQuestAvailableForProfile
    {
        get
        {
            return resourcesAvailable && !IsAwardReceived(Settings.Config.SpecialAppearanceConfig.SpecialAppearance);
        }
    }

    private bool IsAwardReceived(SpecialAppearance appearance)
    {
        return
            Settings.Profile.SpecialEventsAwards != null &&
            Settings.Profile.SpecialEventsAwards.ContainsKey(appearance);
    }

    public void Init()
    {
        // Repeat calls return early, so the handler is subscribed only once.
        if (initialized)
        {
            return;
        }

        initialized = true;

        eventDispatcher.OnProfileSwitched += OnProfileLoaded;

        if (IsQuestConfigured)
        {
            if (CurrentHoliday != null)
            {
                bool characterExist = spriteManager.GetHolidayCharacter(CurrentHoliday.Value) != null;
                bool collectibleExist = spriteManager.GetHolidayCollectible(CurrentHoliday.Value) != null;
                resourcesAvailable = characterExist && collectibleExist;
            }
        }

        allNodes = HolidayConfigLoader.LoadConfig();

        // Prepares a profile that is already loaded at Init; later profiles arrive through the
        // switch event.
        if (Settings.Profile != null)
        {
            OnProfileLoaded(Settings.Profile);
        }
    }

    public void Dispose()
    {
        eventDispatcher.OnProfileSwitched -= OnProfileLoaded;
    }

    /// <summary>
    /// Drops the previous profile's state first, so a profile with no available quest leaves both
    /// fields null. Stored entries are reused. A missing quest is generated and written into the
    /// profile, and an empty progress set is created only when a quest exists.
    /// </summary>
    private void OnProfileLoaded(EVTELIX.Profile profile)
    {
        profileProgress = null;
        profileQuest = null;

        var holidayAppearance = CurrentHoliday;
        if (!IsQuestConfigured || holidayAppearance == null)
        {
            return;
        }

        if (!IsQuestAvailableForProfile)
        {
            return;
        }

        Settings.Profile.HolidayQuests.Quest.TryGetValue(holidayAppearance.Value, out profileQuest);
        Settings.Profile.HolidayQuests.Progress.TryGetValue(holidayAppearance.Value, out profileProgress);

        if (profileQuest == null)
        {
            profileQuest = GenerateQuest();
            if (profileQuest != null)
            {
                Settings.Profile.HolidayQuests.Quest[holidayAppearance.Value] = profileQuest;
            }
        }
        if (profileProgress == null && profileQuest != null)
        {
            profileProgress = new HolidayQuestNodes() { Nodes = new Thrift.Collections.THashSet<string>() };
            Settings.Profile.HolidayQuests.Progress[holidayAppearance.Value] = profileProgress;
        }
    }

    /// <summary>
    /// Picks up to PointsLimit distinct tags at random, without replacement. Example: a limit of 5
    /// with a pool of 3 tags gives all 3, and a limit of 2 with a pool of 10 gives 2.
    /// </summary>
    protected virtual HolidayQuestNodes GenerateQuest()
    {
        if (!IsQuestConfigured)
        {
            return null;
        }

        if (allNodes == null || allNodes.Nodes == null)
        {
            return null;
        }

        var quest = new HolidayQuestNodes();
        quest.Nodes = new Thrift.Collections.THashSet<string>();

        int maxNodesNumber = Settings.Config.SpecialAppearanceConfig.PointsLimit;
        var availableNodes = allNodes.Nodes.ToList();

        var random = new System.Random();
        for (int i = 0; i < maxNodesNumber && i < allNodes.Nodes.Count; i++)
        {
            var randomNodeIndex = random.Next(0, availableNodes.Count);
            quest.Nodes.Add(availableNodes[randomNodeIndex]);
            // Removing the picked tag keeps later draws from repeating it.
            availableNodes.RemoveAt(randomNodeIndex);
        }

        return quest;
    }

    public bool CanShowNode(string nodeTag)
    {
        if (!IsQuestConfigured || !IsQuestAvailableForProfile || profileQuest == null)
        {
            return false;
        }
        // A tag that NodeWasShown has recorded in the session is not offered again.
        if (Settings.Profile.Session.HolidayNodesShown.Contains(nodeTag))
        {
            return false;
        }
        // Only quest tags that have not been found yet are shown.
        return profileQuest.Nodes.Contains(nodeTag) && !profileProgress.Nodes.Contains(nodeTag);
    }

    public void NodeWasShown(string nodeTag)
    {
        Settings.Profile.Session.HolidayNodesShown.Add(nodeTag);
    }

    public void OnNodeClicked(string nodeTag, Action<int, int> showProgress, Action<Price> showReward, Action onFailure)
    {
        if (CurrentHoliday == null || profileQuest == null || !profileQuest.Nodes.Contains(nodeTag))
        {
            return;
        }

        // A tag is recorded once, and only while the quest is unfinished. The done check runs
        // after the add, so the click that finds the last node triggers the reward.
        if (!IsQuestDone && !profileProgress.Nodes.Contains(nodeTag))
        {
            profileProgress.Nodes.Add(nodeTag);
        }
        if (IsQuestDone)
        {
            SendRewardRequest(
                onSuccess: () =>
                {
                    var holidayAppearance = Settings.Config.SpecialAppearanceConfig.SpecialAppearance;
                    // The reward is read from the profile's award map after the server accepts the
                    // request, since the success handler passes no response data.
                    var reward = Settings.Profile.SpecialEventsAwards[holidayAppearance];

                    showReward.Fire(reward);
                },
                onFail: (e) =>
                {
                    if (ErrorHandler.IsNetworkError(e))
                    {
                        // On a network error, the failure callback runs when the alert closes;
                        // other errors call nothing here.
                        uiManager.Alert.OnClosed += onFailure;
                    }
                }
            );
        }
        else
        {
            // Example: 3 of 5 nodes found passes 3 and 5.
            showProgress.Fire(profileProgress.Nodes.Count, profileQuest.Nodes.Count);
        }
    }

    /// <summary>
    /// Overridable. The response body is ignored, and only success or failure reaches the caller.
    /// </summary>
    protected virtual void SendRewardRequest(Action onSuccess, Action<Exception> onFail)
    {
        var request = new WantSpecialEventAwardRequest
        {
            SpecialEvent = Settings.Config.SpecialAppearanceConfig.SpecialAppearance
        };

        client.Send<WantSpecialEventAwardRequest, WantSpecialEventAwardResponse>(
            Operation.SPECIAL_EVENT_WANT_AWARD,
            request,
            resp =>
            {
                onSuccess.Fire();
            },
            onFail
        );
    }
}
