/*
 * Shows the rumble results after a race and carries the player on from there. When the screen is
 * shown, a completed status is handled at once; otherwise a coroutine polls every three seconds
 * and redraws the leaderboard without rewards until completion. Completion stops polling, redraws
 * with rewards, then runs the quest bar, an optional prize popup and the menu in sequence.
 * Continue checks funds, re-enters the rumble, fades and clears the race scene, then opens the
 * briefing. The updateInProgress flag is shared by polling and the staggered redraw, so no request
 * goes out mid-redraw.
 */
using EVTELIX.Network.Thrift.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using static DelegateExtensions;
using static MonoBehaviourExtensions;
using static TransformExtensions;
using static UIExtensions;
using static PrizeExtention;

public class RandomRumbleResultScreen : PlanimatedScreen
{
    [Inject] RumbleEventManager rumbleManager;
    [Inject] PriceManager priceManager;
    [Inject] TickersManager tickersManager;

    [SerializeField] RectTransform leaderboardRoot;
    [SerializeField] RadialTimer radialTimer;
    /// <summary>
    /// The local player's row in the list, set once that row has been filled; smiles are shown on
    /// it.
    /// </summary>
    [NonSerialized] RumblePlayerResultElement playerElement;
    [SerializeField] RumblePlayerResultElement playerResultElemPrefab;
    [NonSerialized] readonly List<RumblePlayerResultElement> playerResultElements = new List<RumblePlayerResultElement>();

    [SerializeField] SnapList snapList;
    /// <summary>
    /// Pinned copies of the local player's row, shown above or below the list when the real row is
    /// scrolled out of view.
    /// </summary>
    [SerializeField] RumblePlayerResultElement playerTopElement;
    [SerializeField] RumblePlayerResultElement playerBottomElement;
    [SerializeField] Text continueRumblePrice;
    [SerializeField] RumbleQuestProgressBarController questProgressBar;
    /// <summary>
    /// Transform of the local player's row; null until it is found, which keeps Update from pinning
    /// anything.
    /// </summary>
    RectTransform playerElementTransform;

    DragRace dragEnv;
    bool allowStatusUpdate = true;
    bool updateInProgress;

    const float REFRESH_STATUS_INTERVAL = 3f;
    float smilePressedTime;
    SmileType currentSmileType;

    /// <summary>
    /// Back presses do nothing on this screen.
    /// </summary>
    public override void OnBackPressed() { }

    public void Init(RumbleStatusResponse response, DragRace dragEnv)
    {
        this.dragEnv = dragEnv;
        continueRumblePrice.ShowSingleCurrency(rumbleManager.CurrentRumbleInfo.Rumble.ParticipationCost);
        
        // Both handlers run on OnShown, so a completed rumble's results or the polling start only
        // once the screen is visible.
        if (response.Status.State == RumbleState.COMPLETED)
            OnShown += () => OnStatusResponse(response);
        else
            OnShown += () => StartCoroutine(UpdateStatus());
    }

    public void SendSmile(string smileType)
    {
        smilePressedTime = Time.time;
        currentSmileType = (SmileType)Enum.Parse(typeof(SmileType), smileType);
        // Null until the local player's row has been filled; until then only the pressed time and
        // type are kept for the next poll.
        if (playerElement != null)
            playerElement.SetSmile(currentSmileType, false);
    }

    public void LeaveToLobby(string exitTickerMessage = null)
    {
        allowStatusUpdate = false;
        uiManager.LoadScene<LobbyScreen>(SceneName.Lobby, screen =>
        {
            // The ticker only appears when a message key was given.
            if (!string.IsNullOrEmpty(exitTickerMessage))
                tickersManager.ShowMessage(exitTickerMessage);
        });
    }

    public void ContinueToRumble()
    {
        // The enter request is sent only from the fund check's callback, for the same
        // participation cost.
        priceManager.CheckFunds(rumbleManager.CurrentRumbleInfo.Rumble.ParticipationCost,
                                () => rumbleManager.SendEnterRumbleRequest(rumbleManager.CurrentRumbleInfo.Rumble, OnEnterResponseReceived));
    }

    void CreateEmptyElems(int numberOfPlayers)
    {
        leaderboardRoot.DestroyChildren();
        playerResultElements.Clear();
        // Cleared with the destroyed rows so Update stops tracking a destroyed row until the
        // player's row is filled again.
        playerElementTransform = null;

        for (int i = 0; i < numberOfPlayers; i++)
        {
            var elem = Instantiate(playerResultElemPrefab, leaderboardRoot);
            playerResultElements.Add(elem);
        }
        snapList.Align(false);
    }

    void OnEnterResponseReceived(RumbleEnterResponse response)
    {
        // Input stays locked through the fade and scene cleanup and is released just before the
        // briefing opens.
        var uiLock = uiManager.LockInput();
        FadeScreenAndClearMemory(() =>
        {
            uiLock.Unlock();
            OpenRumbleBriefing(response);
        });
    }

    void FadeScreenAndClearMemory(Action onMemoryCleaned)
    {
        dragEnv.ShowFadeScreen(Color.black * 0.99f, 0.5f);
        // Cleanup starts after the 0.5 s fade, so the scene is cleared behind a near-black screen.
        this.WaitDelay(0.5f, () => dragEnv.ClearRaceScene(onMemoryCleaned));
    }

    void OpenRumbleBriefing(RumbleEnterResponse response)
    {
        uiManager.Open<RandomRumbleBriefingScreen>().Init(response);
    }

    void HideTimer(Action onTimerHidden = null)
    {
        // The callback runs once the quest bar has shown progress, or has shown the no-quest hint
        // when no quest is active.
        if (rumbleManager.CurrentRumbleInfo.IsQuestActive)
            questProgressBar.ShowProgress(onTimerHidden);
        else
            questProgressBar.ShowHint("labelRumbleRaceEndHintNoQuest", onTimerHidden);
    }

    void ShowMenu()
    {
        Planimator.Play("ShowMenu");
        showAnimation = "ShowMenu";
    }

    void UpdateResults(RumbleStatus status, bool showRewards)
    {
        // The timer's full span is the rumble's competition time.
        radialTimer.Init(status.CountdownInSeconds, rumbleManager.CurrentRumbleInfo.CompetitionTime);
        StartCoroutine(UpdateLeaderboard(status.Leaderboard, showRewards));
    }

    IEnumerator UpdateLeaderboard(RumbleLeaderboard leaderboard, bool showRewards)
    {
        var index = 0;

        // Rows are rebuilt only when the entry count changes; otherwise the existing rows are
        // refilled in place.
        var shouldCreate = playerResultElements.Count != leaderboard.Entries.Count;
        // More than 20 entries switches the rows to their optimized mode.
        var shouldOptimize = leaderboard.Entries.Count > 20;
        if (shouldCreate)
            CreateEmptyElems(leaderboard.Entries.Count);

        // The stagger between rows is capped at 0.033 s: 10 entries use 0.033 s each and 100
        // entries use 0.025 s, so a whole pass takes about 2.5 s at most.
        var delayBetweenElementsUpdate = Mathf.Min(2.5f / leaderboard.Entries.Count, 0.033f);

        while (index < leaderboard.Entries.Count)
        {
            UpdateElement(index, leaderboard, showRewards, shouldOptimize);
            index++;
            yield return new WaitForSeconds(delayBetweenElementsUpdate);
        }

        // A separate player entry, when the server sends one, overrides the pinned copies set from
        // the list rows.
        if (leaderboard.__isset.player)
        {
            playerBottomElement.Init(leaderboard.Player, true, showRewards, shouldOptimize);
            playerTopElement.Init(leaderboard.Player, true, showRewards, shouldOptimize);
        }

        // Cleared only after every row is filled, so the polling loop holds off until the redraw
        // finishes.
        updateInProgress = false;

    }

    void UpdateElement(int elemIndex, RumbleLeaderboard leaderboard, bool showRewards, bool shouldOptimize)
    {

        // Comparing user ids with the profile finds the local player's row for smiles and the
        // pinned copies.
        var isMyPlayer = leaderboard.Entries[elemIndex].Entry.UserId == settings.Profile.Id;
        playerResultElements[elemIndex].Init(leaderboard.Entries[elemIndex], isMyPlayer, showRewards, shouldOptimize, elemIndex);
        if (isMyPlayer)
        {
            playerElement = playerResultElements[elemIndex];
            playerElementTransform = playerResultElements[elemIndex].GetComponent<RectTransform>();
            playerBottomElement.Init(leaderboard.Entries[elemIndex], true, showRewards, shouldOptimize);
            playerTopElement.Init(leaderboard.Entries[elemIndex], true, showRewards, shouldOptimize);
        }
    }

    void Update()
    {
        if (playerElementTransform == null)
            return;

        // With the player's row visible in the scroll view, both pinned copies are hidden.
        if (snapList.ScrollRect.ContainsObject(playerElementTransform))
        {
            playerTopElement.gameObject.SetActive(false);
            playerBottomElement.gameObject.SetActive(false);
            return;
        }

        var distTop = Vector3.Distance(playerElementTransform.transform.position, playerTopElement.transform.position);
        var distBot = Vector3.Distance(playerElementTransform.transform.position, playerBottomElement.transform.position);

        // Otherwise only the copy nearer to the row shows: a row scrolled below the view is closer
        // to the bottom copy, and equal distances hide both.
        playerTopElement.gameObject.SetActive(distTop < distBot);
        playerBottomElement.gameObject.SetActive(distBot < distTop);
    }

    IEnumerator UpdateStatus()
    {
        while (allowStatusUpdate)
        {
            // There is no initial delay here; a pending request or redraw makes the loop recheck
            // every half second.
            if (updateInProgress)
            {
                yield return new WaitForSeconds(0.5f);
                continue;
            }
            SendStatusRequest();
            yield return new WaitForSeconds(REFRESH_STATUS_INTERVAL);
        }
    }

    private void SendStatusRequest()
    {
        // A smile is only sent within 3 s of pressing it: after a press at t=10, a poll at 12
        // sends it and one at 13.5 sends None.
        if (Time.time - smilePressedTime > REFRESH_STATUS_INTERVAL)
            currentSmileType = SmileType.None;

        updateInProgress = true;
        rumbleManager.SendRumbleStatusRequest((int)currentSmileType, OnStatusResponse, ex =>
        {
            // Any error clears the flag so polling continues; a misbehave error also leaves to the
            // lobby, which stops polling.
            var error = (ex as ClientServerException);
            if (error != null && error.Error == ResponseError.CLIENT_MISBEHAVE_ERROR)
                LeaveToLobby("labelRumbleNotValid");
            updateInProgress = false;
        });
    }

    void OnStatusResponse(RumbleStatusResponse response)
    {
        // Until completion, the leaderboard is redrawn without rewards.
        if (response.Status.State == RumbleState.COMPLETED)
            RumbleCompleted(response);
        else
            UpdateResults(response.Status, false);
    }

    void RumbleCompleted(RumbleStatusResponse response)
    {
        // Polling stops before the final redraw, so no later status replaces the results that
        // include rewards.
        allowStatusUpdate = false;
        UpdateResults(response.Status, true);
        InitQuestProgressBar();

        // Input is locked until the timer has given way to the quest bar; then the quest is
        // handled.
        var inputLock = uiManager.LockInput();
        HideTimer(() =>
        {
            inputLock.Unlock();
            HandleQuest(response);
        });
    }

    void HandleQuest(RumbleStatusResponse response)
    {
        if (response.__isset.quest)
        {
            // The prize claim runs after the bar animates to the server's current progress.
            questProgressBar.AnimateBarToTargetValue(response.Quest.CurrentProgress, () => ClaimQuestPrize(response));

            // With no additional award the menu shows right away; otherwise ClaimQuestPrize later
            // shows either a popup or the menu.
            if (response.AwardResult == null || !response.AwardResult.__isset.lastRaceAdditionalAwardResult)
                ShowMenu();
        }
        else
        {
            ShowMenu();
        }
    }

    void ClaimQuestPrize(RumbleStatusResponse response)
    {
        // Nothing to claim here; HandleQuest has already shown the menu for this case.
        if (response.AwardResult == null || !response.AwardResult.__isset.lastRaceAdditionalAwardResult)
            return;

        CountPrizes(response.AwardResult);

        var prizes = response.AwardResult.LastRaceAdditionalAwardResult.ToRewardPrizes();
        // When the award yields no prizes, the end hint and the menu are shown instead of a popup.
        if (prizes.Count > 0)
            ShowPrizes(prizes);
        else
        {
            questProgressBar.ShowHint("labelRumbleRaceEndHint");
            ShowMenu();
        }
    }

    void CountPrizes(RaceAwardResult award)
    {
        var collectedAwards = new List<RewardPrize>();
        var fullAwards = new List<RewardPrize>();

        if (award.LastRaceAdditionalAwardResult.__isset.fullPrize)
            fullAwards = award.LastRaceAdditionalAwardResult.FullPrize.ToRewardPrizes(new ExtractPrizeConfig() { DefaultShouldGroup = true });

        if (award.LastRaceAdditionalAwardResult.__isset.collectedPrize)
            collectedAwards = award.LastRaceAdditionalAwardResult.CollectedPrize.ToRewardPrizes(new ExtractPrizeConfig() { DefaultShouldGroup = true });

        // Compares the first grouped amount collected with the first of the full prize, with -1
        // standing for an empty list: full 5 and collected 3 shows the ticker, as does collected
        // 0, while two empty lists do not.
        var collectedFirst = collectedAwards.Count > 0 ? collectedAwards[0].GetBoostersOrConsumablesAmount() : -1;
        var fullFirst = fullAwards.Count > 0 ? fullAwards[0].GetBoostersOrConsumablesAmount() : -1;
        var showTicker = collectedFirst < fullFirst || collectedFirst == 0;
        if (showTicker)
            tickersManager.ShowMessage("errorAwardsConsumablesOverflow");
    }

    void ShowPrizes(List<RewardPrize> prizes)
    {
        var rumblePrizesPopup = uiManager.Open<RewardPopupScreen>();
        rumblePrizesPopup.Init("labelRumbleRewardHeader".Localize(),
                               "labelRumbleRewardBody".Localize(),
                               prizes);
        // The end hint appears once the popup is closed.
        rumblePrizesPopup.OnClosed += () => questProgressBar.ShowHint("labelRumbleRaceEndHint");
        showAnimation = "ShowMenu";
    }

    void InitQuestProgressBar()
    {
        // The quest bar is set up only when a quest is active.
        if (rumbleManager.CurrentRumbleInfo.IsQuestActive)
            questProgressBar.Init(rumbleManager.CurrentRumbleInfo.Quest);
    }
}
