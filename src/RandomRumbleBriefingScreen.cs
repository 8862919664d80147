/*
 * Runs the waiting room shown after a player enters a rumble. Init needs the enter response: it
 * builds two reusable leaderboard pages, fills the header, rewards and quest bar, draws the first
 * status, then starts a polling coroutine. Each poll sends the chosen smile and routes the reply
 * by state: preparation redraws the briefing, started opens the race loading, completed exits. The
 * updateInProgress flag keeps the leave request and the polling loop from overlapping, and
 * allowStatusUpdate ends the loop once the race starts or the rumble ends.
 */
using EVTELIX.Network.Thrift.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using static System.Math;
using static DelegateExtensions;
using static MonoBehaviourExtensions;
using static LocalizationExtensions;
using static TransformExtensions;
using static UIExtensions;
using static SceneExtensions;

public class RandomRumbleBriefingScreen : PlanimatedScreen
{
    [Inject] RumbleEventManager rumbleManager;
    [Inject] TickersManager tickersManager;

    //Basic info HUD
    [SerializeField] Text playersLimits;
    [SerializeField] Text currentNumOfPlayers;
    [SerializeField] Text entryFee;
    [SerializeField] RadialTimer radialTimer;
    [SerializeField] RumblePlayerElement playerPrefab;
    [SerializeField] RumbleRewards rumbleRewards;
    /// <summary>
    /// Slot elements for the two physical flip pages; each logical page is drawn into whichever of
    /// these is about to be shown.
    /// </summary>
    [NonSerialized] readonly List<RumblePlayerElement> leaderboardPlayersElemsPageOne = new List<RumblePlayerElement>();
    [NonSerialized] readonly List<RumblePlayerElement> leaderboardPlayersElemsPageTwo = new List<RumblePlayerElement>();
    /// <summary>
    /// The local player's entry is kept at index 0 and everyone else follows in server order; see
    /// UpdateLeaderboard.
    /// </summary>
    [NonSerialized] readonly List<RumbleLeaderboardEntry> leaderboardEntries = new List<RumbleLeaderboardEntry>();
    bool allowStatusUpdate = true;

    //Quest part
    [SerializeField] RumbleQuestProgressBarController questProgressBar;

    //Paging properties
    [SerializeField] Image headerSprite;
    [SerializeField] List<Sprite> headerSrites;
    [SerializeField] RectTransform leaderboardPageOneRoot;
    [SerializeField] RectTransform leaderboardPageTwoRoot;
    [SerializeField] FlipPage flipPage;
    [SerializeField] GameObject nextPageButtonGO;
    [SerializeField] Text pagesCounter;

    [NonSerialized] Rumble rumble;

    /// <summary>
    /// Seconds between status polls, derived from the config's milliseconds, so 2500 ms gives 2.5
    /// s; it is also the window in which a pressed smile is still sent.
    /// </summary>
    float refreshStatusInterval;
    /// <summary>
    /// Set while a leave or status request is pending; the polling loop and RequestLeaveRumble both
    /// hold off while it is set.
    /// </summary>
    bool updateInProgress;
    int prepTimeInSec;
    int numOfElemsOnPage;
    int numOfPages;
    int numOfElemsOnLastPage;
    /// <summary>
    /// Logical page index from 0 to numOfPages - 1; flipPage.CurrentPage separately tracks which
    /// physical page (0 or 1) is visible.
    /// </summary>
    int currentPage;

    SmileType currentSmileType;
    float smilePressedTime;

    //Init - set up environment
    //Start message polling
    public void Init(RumbleEnterResponse response)
    {
        this.Inject();
        allowStatusUpdate = true;

        rumble = rumbleManager.CurrentRumbleInfo.Rumble;
        refreshStatusInterval = rumbleManager.RumbleConfig.StatusRefreshIntervalInMillis / 1000f;
        prepTimeInSec = response.PreparationTimeInSeconds;

        InitSlots();
        InitQuestProgressBar(response);
        InitStaticInfo();

        rumbleRewards.Init(rumble, response.Status.Leaderboard.TotalEntries, true);

        UpdateBriefing(response.Status);

        // Polling starts only after the first status has been drawn from the enter response.
        StartCoroutine(UpdateStatus());
    }

    public void SendSmile(string smileType)
    {
        smilePressedTime = Time.time;
        currentSmileType = (SmileType)Enum.Parse(typeof(SmileType), smileType);

        // The local player's slot is entry 0, which lives on logical page 0, so the view flips
        // back there first when another page is showing.
        var isFirstPage = currentPage == 0;
        if (!isFirstPage)
            ChangePage(0);
        var newPage = flipPage.CurrentPage;
        if ((newPage == 0) == isFirstPage)
            leaderboardPlayersElemsPageOne[0].SetSmile(currentSmileType, false);
        else
            leaderboardPlayersElemsPageTwo[0].SetSmile(currentSmileType, false);
    }

    public void ChangePage()
    {
        // Advances and wraps: with 3 pages, page 2 becomes 3, which is not below 3, so page 0 is
        // shown.
        currentPage++;
        ChangePage(currentPage < numOfPages ? currentPage : 0);
    }


    public override void OnBackPressed()
    {
        // A back press asks the server to leave rather than closing the screen directly.
        RequestLeaveRumble();
    }

    void InitStaticInfo()
    {
        entryFee.ShowSingleCurrency(rumble.ParticipationCost);
        playersLimits.text = "labelRumblePlayerLimits".Localize(rumble.MinParticipants, rumble.MaxParticipants);
        // Rumble Id 1 picks the first header sprite; ids outside the list clamp to its first or
        // last sprite.
        var index = Mathf.Clamp(rumble.Id - 1, 0, headerSrites.Count - 1);
        headerSprite.sprite = headerSrites[index];
    }

    void InitQuestProgressBar(RumbleEnterResponse enterResponse)
    {
        if (enterResponse.__isset.quest)
            questProgressBar.Init(enterResponse.Quest);
        else
            questProgressBar.SetActive(false);
    }

    void RequestLeaveRumble()
    {
        // Ignored while any request is pending, so repeated back presses send one leave request.
        if (updateInProgress)
            return;

        updateInProgress = true;
        rumbleManager.SendRumbleLeaveRequest(response =>
        {
            // If the race has already started by the time the server answers, the player is sent
            // into it instead of leaving.
            if (response.Status != null && response.Status.State == RumbleState.STARTED)
                StartRace();
            else
                ExitRumble("labelRumbleMoneyReturn");
        }, () => updateInProgress = false);
    }

    void ExitRumble(string exitTickerMessage)
    {
        Action showExitTicker = new Action(() => tickersManager.ShowMessage(exitTickerMessage));

        // Outside the lobby, the lobby scene is loaded with the rumble list and the ticker shows
        // once it opens; in the lobby this screen just closes before the ticker.
        if (!IsLobbyScene())
            uiManager.LoadScene<RandomRumbleScreen>(SceneName.Lobby, screen => showExitTicker.Invoke());
        else
            CloseScreen(showExitTicker);
    }

    void UpdateBriefing(RumbleStatus status)
    {
        currentNumOfPlayers.text = "labelCurrentNumOFPlayers".Localize(status.Leaderboard.TotalEntries);
        UpdateLeaderboard(status.Leaderboard);
        radialTimer.Init(status.CountdownInSeconds, prepTimeInSec);
        // Prizes are shown for at least the minimum participant count: with a minimum of 8 and 5
        // entries, prizes for 8 are displayed.
        rumbleRewards.UpdatePrizes(Max(rumble.MinParticipants, status.Leaderboard.TotalEntries));
    }

    void InitSlots()
    {
        CalculateNumOfElemsOnPage();

        leaderboardPlayersElemsPageOne.Clear();
        leaderboardPlayersElemsPageTwo.Clear();
        InstantiateSlotsForPage(leaderboardPageOneRoot, leaderboardPlayersElemsPageOne);
        // Second-page slots exist only when there is more than one page; with one page the
        // next-page button is hidden.
        if (numOfPages > 1)
            InstantiateSlotsForPage(leaderboardPageTwoRoot, leaderboardPlayersElemsPageTwo);
    }

    void InstantiateSlotsForPage(RectTransform pageRoot, List<RumblePlayerElement> pageElemList)
    {
        // Existing children are destroyed first so a repeated Init does not stack slots.
        pageRoot.DestroyChildren();
        for (int i = 0; i < numOfElemsOnPage; i++)
        {
            var elem = Instantiate(playerPrefab, pageRoot);
            // The initial min-slot marking uses the page-local index; InitPage later corrects it
            // with the real entry index.
            elem.Init(i < rumbleManager.CurrentRumbleInfo.Rumble.MinParticipants);
            elem.SetEmpty();
            pageElemList.Add(elem);
        }
    }

    void CalculateNumOfElemsOnPage()
    {
        var gridLayoutGroup = leaderboardPageOneRoot.GetComponent<GridLayoutGroup>();
        // Rows that fit the page height, doubled: a 600-high page with 100-high cells gives 6 rows
        // and 12 slots.
        numOfElemsOnPage = Mathf.FloorToInt(leaderboardPageOneRoot.rect.height / gridLayoutGroup.cellSize.y) * 2;
        numOfPages = Mathf.CeilToInt(rumble.MaxParticipants / (float)numOfElemsOnPage);
        // With 30 max participants and 12 slots, 3 pages are needed and the last holds 30 % 12 =
        // 6; a remainder of 0, as with 24, means the last page is full.
        numOfElemsOnLastPage = rumble.MaxParticipants % numOfElemsOnPage;
        numOfElemsOnLastPage = numOfElemsOnLastPage == 0 ? numOfElemsOnPage : numOfElemsOnLastPage;
        if (numOfPages == 1)
        {
            nextPageButtonGO.SetActive(false);
            pagesCounter.gameObject.SetActive(false);
        }
    }

    void ChangePage(int pageNum)
    {
        currentPage = pageNum;
        // Flips to the other physical page, 0 to 1 or 1 to 0, and fills the element list bound to
        // it with the requested logical page.
        var nextPageIndex = (flipPage.CurrentPage + 1) % 2;
        flipPage.GoToPage(nextPageIndex);
        InitPage(pageNum, nextPageIndex == 0);
    }

    void InitPage(int pageNum, bool isPageOne)
    {
        var currentPageElements = isPageOne ? leaderboardPlayersElemsPageOne : leaderboardPlayersElemsPageTwo;

        pagesCounter.text = $"{pageNum + 1}/{numOfPages}";

        var isLastPage = pageNum == (numOfPages - 1);
        for (int i = 0; i < numOfElemsOnPage; i++)
        {
            // Slots past the participant limit on the last page are hidden; the others are
            // reactivated because the same slot lists are reused for every page.
            if (isLastPage && i >= numOfElemsOnLastPage)
            {
                currentPageElements[i].gameObject.SetActive(false);
                continue;
            }

            if (!currentPageElements[i].gameObject.activeSelf)
                currentPageElements[i].gameObject.SetActive(true);

            // Maps the slot to a leaderboard entry: with 12 slots per page, slot 3 on page 1 shows
            // entry 15.
            var entryIndex = pageNum * numOfElemsOnPage + i;
            currentPageElements[i].SetMinSlot(entryIndex < rumble.MinParticipants);

            // Slots beyond the current entries, but still within the participant limit, show as
            // empty.
            if (entryIndex >= leaderboardEntries.Count)
            {
                currentPageElements[i].SetEmpty();
                continue;
            }

            // The second argument is false only for the local player's own entry.
            currentPageElements[i].UpdateElement(leaderboardEntries[entryIndex], !(leaderboardEntries[entryIndex].Entry.UserId == settings.Profile.Id));
        }
    }

    void UpdateLeaderboard(RumbleLeaderboard leaderboard)
    {
        leaderboardEntries.Clear();
        // The placeholder reserves index 0 for the local player; it stays blank if the player's
        // entry is not in the list.
        leaderboardEntries.Add(new RumbleLeaderboardEntry());
        foreach (var entry in leaderboard.Entries)
            if (entry.Entry.UserId == settings.Profile.Id)
                leaderboardEntries[0] = entry;
            else
                leaderboardEntries.Add(entry);

        // Redraws the current logical page on the physical page now visible.
        InitPage(currentPage, flipPage.CurrentPage == 0);
    }

    void StartRace()
    {
        // Stops the polling loop before the race loads.
        allowStatusUpdate = false;

        settings.Profile.CrossSessionData.LastPlayedEventType = (int)EventType.RUMBLE;

        // The race with the current track loads from the loading screen's callback.
        LoadingRumble loading = uiManager.Loading.ShowCustom<LoadingRumble>("Loading-Rumble", () =>
        {
            uiManager.LoadRace<RumbleRace>(rumbleManager.CurrentRumbleInfo.Track);
        });

        loading.Init(rumbleManager.CurrentRumbleInfo.Rumble);
    }

    void OnRumbleCompleted()
    {
        // Stops polling so no further status arrives during the exit.
        allowStatusUpdate = false;
        ExitRumble("labelRumbleNotValid");
    }

    IEnumerator UpdateStatus()
    {
        // One second passes before the first poll, since Init has already drawn the initial
        // status.
        yield return new WaitForSeconds(1f);

        while (allowStatusUpdate)
        {
            // While a request is pending, the loop rechecks every half second instead of sending
            // another.
            if (updateInProgress)
            {
                yield return new WaitForSeconds(0.5f);
                continue;
            }

            RequestStatus();
            yield return new WaitForSeconds(refreshStatusInterval);
        }
    }

    private void RequestStatus()
    {
        // A smile is sent only in polls within one interval of pressing it: with a 2 s interval
        // and a press at t=10, a poll at 11.5 sends it and one at 12.5 sends None.
        if (Time.time - smilePressedTime > refreshStatusInterval)
            currentSmileType = SmileType.None;

        updateInProgress = true;
        rumbleManager.SendRumbleStatusRequest((int)currentSmileType,
                                              OnRumbleStatusResponse,
                                              ex => OnRumbleStatusResponseError(ex));
    }

    void OnRumbleStatusResponse(RumbleStatusResponse response)
    {
        updateInProgress = false;
        // States other than these three leave the screen unchanged; the flag is cleared first so
        // polling continues.
        switch (response.Status.State)
        {
            case RumbleState.STARTED:
                StartRace();
                break;
            case RumbleState.PREPARATION:
                UpdateBriefing(response.Status);
                break;
            case RumbleState.COMPLETED:
                OnRumbleCompleted();
                break;
        }
    }

    bool OnRumbleStatusResponseError(Exception ex)
    {
        // After a network error the flag stays set, so no new status or leave request is sent
        // while it remains set.
        if (!ex.IsNetworkError())
            updateInProgress = false;
        var error = (ex as ClientServerException);
        // A misbehave error from the server ends the briefing with the not-valid ticker; only that
        // case returns true.
        if(error != null && error.Error == ResponseError.CLIENT_MISBEHAVE_ERROR)
        {
            ExitRumble("labelRumbleNotValid");
            return true;
        }
        return false;
    }
}
