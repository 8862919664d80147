/*
 * Drives UI tests for the rumble event through the lobby, the rumble list, the briefing, a race
 * and the results screen, with an offline rumble manager scripting the server's answers. Before
 * each test, Init builds a fresh rumble set and random balances on the profile. Each test then
 * edits the set's rumbles before calling OpenRumbleSet, so the screens read the edited data.
 * During a test, calls such as SetRumbleStatusResponse or SetResponseError switch the scripted
 * state, and the waits that follow expect the screens to react. Helpers recompute expected prizes
 * and fees from the same rumble data and poll until the labels match.
 */
using EVTELIX;
using Profile = EVTELIX.Profile;
using EVTELIX.Network.Thrift.Model;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

/// <summary>
/// Tests assume tile order on the list matches the order of currentSet.Rumbles, with index 0 priced
/// in PremiumAmount and index 1 in Amount, as the helpers' switch statements encode.
/// </summary>
public class UITestRumbleEvent : UITestWithRaces
{
    private Profile profile;
    private Settings settings;
    /// <summary>
    /// First set of the profile's session, cached by Init; tests and helpers read and edit its
    /// Rumbles to set up a case and to compute the expected labels.
    /// </summary>
    private RumbleSet currentSet;

    /// <summary>
    /// Held as the offline subtype so tests can call its scripting methods; the 'as' cast yields
    /// null if the injector returns another kind of manager.
    /// </summary>
    private OfflineRumbleEventManager offlineRumbleEventManager;

    /// <summary>
    /// Runs before each test. The set from CreateRumblerSet is stored on the profile session first,
    /// and currentSet is then read back from there, so both refer to the data the screens load.
    /// </summary>
    [UISetUp]
    public void Init()
    {
        settings = DependencyInjector.Resolve<Settings>();
        offlineRumbleEventManager = (DependencyInjector.Resolve<RumbleEventManager>() as OfflineRumbleEventManager);
        settings.Profile.Session.RumbleSets = offlineRumbleEventManager.CreateRumblerSet();
        // Random.Range with int arguments excludes the upper bound, so each balance lands in 2000
        // to 9999; tests that need an empty wallet set it to 0 themselves.
        settings.Profile.PremiumFunds = Random.Range(2000, 10000);
        settings.Profile.Funds = Random.Range(2000, 10000);
        currentSet = settings.Profile.Session.RumbleSets.Sets[0];
    }

    #region RumbleScreenTest

    /// <summary>
    /// Adds 2 to 6 extra rumbles at a fee of 100, then checks the header texts, that one tile
    /// appears per rumble in the set, and the labels of the first tile.
    /// </summary>
    [UITest]
    public IEnumerable RumbleScreenAndRumblesCountDisplayedCorrectly()
    {
        // The number of rumbles added is drawn once before the loop.
        int rumblesToAdd = Random.Range(2, 7);
        for (int i = 0; i < rumblesToAdd; i++)
        {
            currentSet.Rumbles.Add(offlineRumbleEventManager.CreateRumble(new Price { Amount = 100 }, 10));
        }

        // The set is edited before the screen opens, so the list is built with the added rumbles.
        yield return StartCoroutine(OpenRumbleSet());

        yield return WaitFor(new ObjectAppeared("Header"));
        yield return AssertLabel("Header/Title1", "RUMBLE".Localize());
        yield return AssertLabel("Header/Title2", "labelRumbleTagline".Localize());
        yield return WaitFor(new ObjectAppeared("Rules-RunningLine"));
        yield return AssertLabel("Rules-RunningLine/Rules", "labelRumbleRules".Localize());

        int racesCount = GameObject.Find("RRTiles").transform.childCount;
        yield return WaitFor(new ObjectAppeared("RRTiles/Element-RandomRumbleGroup(Clone)"));
        // Waits instead of asserting because tiles can appear over several frames; the count must
        // equal Rumbles.Count, one tile per rumble.
        yield return WaitFor(() => GameObject.Find("RRTiles").transform.childCount == currentSet.Rumbles.Count);
        yield return AssertLabel("Element-RandomRumbleGroup(Clone)/Reward/Text-MaxReward", "labelRumbleGrandPrize".Localize());
        yield return AssertLabel("Element-RandomRumbleGroup(Clone)/FeePriceLayout/Text-Fee", "labelEntryFeeUC".Localize());
    }

    /// <summary>
    /// Cash shortage case: with Funds at 0, tile 1 must open the not-enough-funds dialog, while
    /// tile 0 still reaches the briefing because premium funds keep their random value. The last
    /// step buys cash from the shop and expects the pending entry to continue into the briefing.
    /// </summary>
    [UITest]
    public IEnumerable EnterRumbleNotEnoughFunds()
    {
        // Only Amount is set here, so tile 1's fee is charged against the cash balance that the
        // next line empties.
        currentSet.Rumbles[1].ParticipationCost = new Price { Amount = 100 };
        settings.Profile.Funds = 0;
        yield return StartCoroutine(OpenRumbleSet());
        // Tiles are taken by child index, so children 0 and 1 must be the first two rumbles of
        // currentSet.
        GameObject rumbles = GameObject.Find("Screen-RandomRumble/Scroll/subbortObject/RRTiles/");
        GameObject premiumRumble = rumbles.transform.GetChild(0).gameObject;
        GameObject cashRumble = rumbles.transform.GetChild(1).gameObject;

        yield return Press(cashRumble);
        yield return WaitScreenAppeared<NotEnoughFundsController>();
        yield return PressBack();
        // Waiting for the dialog to close keeps the next press from landing on it.
        yield return WaitScreenDisappeared<NotEnoughFundsController>();

        yield return Press(premiumRumble);
        yield return WaitScreenAppeared<RandomRumbleBriefingScreen>();
        yield return PressBack();

        yield return Press(cashRumble);
        yield return WaitScreenAppeared<NotEnoughFundsController>();
        yield return Press("Button-Shop");
        yield return WaitScreenAppeared<PremiumScreen>();
        // BuyProduct confirms the purchase alert before it returns, so PressBack then leaves the
        // shop.
        yield return StartCoroutine(BuyProduct("Element-ProductTile-Currency-CASH-4/Button"));
        yield return PressBack();
        yield return WaitScreenAppeared<RandomRumbleBriefingScreen>();
    }

    /// <summary>
    /// Mirror of the cash case: premium funds are emptied and tile 0 gets a premium fee, so tile 0
    /// must hit the not-enough-premium dialog and tile 1 must reach the briefing.
    /// </summary>
    [UITest]
    public IEnumerable EnterRumbleNotEnoughPremiumFunds()
    {
        currentSet.Rumbles[0].ParticipationCost = new Price { PremiumAmount = 100 };
        settings.Profile.PremiumFunds = 0;
        yield return StartCoroutine(OpenRumbleSet());
        GameObject rumbles = GameObject.Find("Screen-RandomRumble/Scroll/subbortObject/RRTiles/");
        GameObject premiumRumble = rumbles.transform.GetChild(0).gameObject;
        GameObject cashRumble = rumbles.transform.GetChild(1).gameObject;

        yield return Press(premiumRumble);
        yield return WaitScreenAppeared<NotEnoughPremiumController>();
        yield return PressBack();
        yield return WaitScreenDisappeared<NotEnoughPremiumController>();

        yield return Press(cashRumble);
        yield return WaitScreenAppeared<RandomRumbleBriefingScreen>();
        yield return PressBack();

        yield return Press(premiumRumble);
        yield return WaitScreenAppeared<NotEnoughPremiumController>();
        yield return Press("Button-Shop");
        yield return WaitScreenAppeared<PremiumScreen>();
        yield return StartCoroutine(BuyProduct("Element-ProductTile-Currency-GOLD-4/Button"));
        yield return PressBack();
        yield return WaitScreenAppeared<RandomRumbleBriefingScreen>();
    }

    /// <summary>
    /// Checks the name, top prize and fee of the first two tiles, tile 0 in premium terms and tile
    /// 1 in cash terms.
    /// </summary>
    [UITest]
    public IEnumerable RumbleTileInfoDisplayedCorrectly()
    {
        yield return StartCoroutine(OpenRumbleSet());

        yield return StartCoroutine(CheckRumbleTileFill(0, true));
        yield return StartCoroutine(CheckRumbleTileFill(1, false));
    }

    #endregion

    #region BriefingScreenTest

    /// <summary>
    /// Min players are drawn from 1 to 3 and max from 6 to 10, so the limits label always has min
    /// below max; both values are formatted into labelRumblePlayerLimits and compared with the
    /// briefing text.
    /// </summary>
    [UITest]
    public IEnumerable RumbleBriefingDisplayedCorrectly()
    {
        int minPlayers = Random.Range(1, 4); currentSet.Rumbles[0].MinParticipants = minPlayers;
        int maxPlayers = Random.Range(6, 11); currentSet.Rumbles[0].MaxParticipants = maxPlayers;

        yield return StartCoroutine(OpenRumbleSet());
        GameObject rumbles = GameObject.Find("Screen-RandomRumble/Scroll/subbortObject/RRTiles/");
        GameObject premiumRumble = rumbles.transform.GetChild(0).gameObject;
        GameObject cashRumble = rumbles.transform.GetChild(1).gameObject;

        yield return Press(premiumRumble);
        yield return WaitScreenAppeared<RandomRumbleBriefingScreen>();
        yield return AssertLabel("Header/Title1", "RUMBLE".Localize());
        yield return AssertLabel("Header/Title2", "labelRumbleTagline".Localize());
        yield return AssertLabel("Scroll/MinMaxPlayers/Text-MinMax", "labelRumblePlayerLimits".Localize(minPlayers, maxPlayers));
        yield return WaitFor(new ObjectAppeared("RightBlock/RewardsCanvas"));
        yield return AssertLabel("RightBlock/RewardsCanvas/Text", "labelCrewRacerRewardsHuh".Localize());
        yield return AssertLabel("RightBlock/RewardsCanvas/RewardObject-1/Place-1", "label1stPlace".Localize());
        yield return AssertLabel("RightBlock/RewardsCanvas/RewardObject-2/Place-2", "label2stPlace".Localize());
        yield return AssertLabel("RightBlock/RewardsCanvas/RewardObject-3/Place-3", "label3stPlace".Localize());
        yield return AssertLabel("RightBlock/TimerCanvas/TimeToStart", "labelRumbleTimer".Localize());
        // The fee label for rumble 0 must show the premium icon and PremiumAmount.
        yield return StartCoroutine(CheckBriefingCurrencyFill(0));
        yield return AssertLabel("Scroll/BalanceAndFee/Text-Fee", "labelEntryFeeUC".Localize());

        // Back returns to the list, where tile 1 is opened to check the cash fee the same way.
        yield return PressBack();
        yield return Press(cashRumble);
        yield return WaitScreenAppeared<RandomRumbleBriefingScreen>();
        yield return StartCoroutine(CheckBriefingCurrencyFill(1));
    }

    /// <summary>
    /// Checks place prizes under two leaderboard sizes. With MinParticipants at 4 on rumble 0, a
    /// count of 6 is above the minimum and the bank follows the players. A count of 2 is below it,
    /// so the bank is computed from the minimum instead.
    /// </summary>
    [UITest]
    public IEnumerable RumblePlacePrizesDisplayedCorrectly()
    {
        // The scripted leaderboard is built with 5 entries and prizes are checked for 6 players;
        // the later pair is 1 and 2.
        offlineRumbleEventManager.SetRumbleStatusResponse(RumbleState.PREPARATION, null, offlineRumbleEventManager.CreateRumblerLeaderboard(5, null));
        currentSet.Rumbles[0].MinParticipants = 4;

        yield return StartCoroutine(OpenRumbleSet());
        GameObject rumbles = GameObject.Find("Screen-RandomRumble/Scroll/subbortObject/RRTiles/");
        GameObject premiumRumble = rumbles.transform.GetChild(0).gameObject;
        GameObject cashRumble = rumbles.transform.GetChild(1).gameObject;

        yield return Press(premiumRumble);
        yield return StartCoroutine(CheckPlacePrizes(0, 6));
        yield return PressBack();

        yield return Press(cashRumble);
        yield return StartCoroutine(CheckPlacePrizes(1, 6));

        // Changes the scripted leaderboard while the cash briefing is open; the one-second wait
        // gives the screen time to show the new response before the prizes are checked again.
        offlineRumbleEventManager.SetRumbleStatusResponse(RumbleState.PREPARATION, null, offlineRumbleEventManager.CreateRumblerLeaderboard(1, null));
        yield return new WaitForSeconds(1f);
        yield return StartCoroutine(CheckPlacePrizes(1, 2));
        yield return PressBack();

        yield return Press(premiumRumble);
        yield return StartCoroutine(CheckPlacePrizes(0, 2));
    }

    #endregion
    #region RaceLeaderboard

    /// <summary>
    /// Runs a full premium rumble. STARTED loads the race, and the result screen first shows a
    /// waiting timer. COMPLETED then arrives with 3 to 10 opponents, each given a premium reward of
    /// 199, which hides the timer and fills the table.
    /// </summary>
    [UITest]
    public IEnumerable RumbleRaceLeaderboardDisplayedCorrectly()
    {
        yield return StartCoroutine(OpenRumbleSet());
        GameObject rumbles = GameObject.Find("Screen-RandomRumble/Scroll/subbortObject/RRTiles/");
        GameObject premiumRumble = rumbles.transform.GetChild(0).gameObject;
        yield return Press(premiumRumble);
        yield return WaitScreenAppeared<RandomRumbleBriefingScreen>();

        // Switching the status after the briefing is open is what moves the game into the race
        // scene.
        offlineRumbleEventManager.SetRumbleStatusResponse(RumbleState.STARTED, 10);
        yield return WaitFor(new SceneLoadedStartsWith("Race"));
        yield return StartCoroutine(RunRaceOnPerfects());

        yield return WaitScreenAppeared<RandomRumbleResultScreen>();
        yield return AssertLabel("Header/TextTitle", "labelRumbleResults".Localize());
        yield return WaitFor(new ObjectAppeared("Leaderboard/ScrollRectCanvas/TableNames"));
        yield return WaitFor(new ObjectAppeared("Leaderboard/ProgressQuest/TimerCanvas/ContentTimer"));
        yield return AssertLabel("Leaderboard/ProgressQuest/TimerCanvas/TextWaiting", "labelRumbleWaitOpponets".Localize());
        yield return WaitFor(new ObjectAppeared("Button_Lobby"));
        yield return WaitFor(new ObjectAppeared("Button_Restart"));

        int numOfOpponents = Random.Range(3, 11);
        offlineRumbleEventManager.SetRumbleStatusResponse(RumbleState.COMPLETED, 0, offlineRumbleEventManager.CreateRumblerLeaderboard(numOfOpponents, new Price { PremiumAmount = 199 }));
        yield return WaitFor(new ObjectDisappeared("Leaderboard/ProgressQuest/TimerCanvas/ContentTimer"));

        GameObject playersList = GameObject.Find("Leaderboard/ScrollRectCanvas/SupportViewport/List");
        // Lookups run once, after the timer hides; this Find takes the first result row, which the
        // check below expects to show 199 with the premium icon.
        GameObject reward = GameObject.Find("Leaderboard/ScrollRectCanvas/SupportViewport/List/Element-RumblePlayerResult(Clone)/Reward/Element-RewardMini(Clone)/Text-MoneyOrBrand");
        GameObject restartPriceLabel = GameObject.Find("Button_Restart/PriceInside/NN-Price");
        // ToString("n0") groups thousands by the current culture without decimals, so 1234 becomes
        // 1,234 in en-US, and the label must match that form.
        yield return WaitFor(() => restartPriceLabel.GetComponent<Text>().text == "№" + currentSet.Rumbles[0].ParticipationCost.PremiumAmount.ToString("n0"));
        yield return WaitFor(() => reward.GetComponent<Text>().text == "№" + 199);

        yield return Press("Button_Lobby");
        yield return WaitScreenDisappeared<RandomRumbleResultScreen>();
        yield return WaitFor(new SceneLoaded(SceneName.Lobby));
    }

    /// <summary>
    /// Scripts entry with the quest on, passing 32 with a max of 33. After one race and COMPLETED,
    /// the result screen must show current/33 progress and a claim button. Claiming leads to a
    /// reward popup, then a slot purchase screen to discard, and finally the race-again hint.
    /// </summary>
    [UITest]
    public IEnumerable RumbleQuestProgressAndClaimReward()
    {
        int maxProgress = 33;
        offlineRumbleEventManager.SetEnterRumblerResponse(true, 32, maxProgress);

        yield return StartCoroutine(OpenRumbleSet());
        GameObject rumbles = GameObject.Find("Screen-RandomRumble/Scroll/subbortObject/RRTiles/");
        GameObject premiumRumble = rumbles.transform.GetChild(0).gameObject;
        yield return Press(premiumRumble);
        yield return WaitScreenAppeared<RandomRumbleBriefingScreen>();

        yield return WaitFor(new ObjectAppeared("RightBlock/ProgresQuest"));
        yield return AssertLabel("RightBlock/ProgresQuest/TipsProgress", "labelRumbleQuestTip".Localize());
        GameObject questProgress = GameObject.Find("RightBlock/ProgresQuest/Text-SliderCounter");

        offlineRumbleEventManager.SetRumbleStatusResponse(RumbleState.STARTED);
        yield return WaitFor(new SceneLoadedStartsWith("Race"));
        yield return StartCoroutine(RunRaceOnPerfects());

        yield return WaitScreenAppeared<RandomRumbleResultScreen>();
        offlineRumbleEventManager.SetRumbleStatusResponse(RumbleState.COMPLETED, 0, null, true);
        yield return WaitFor(new ObjectDisappeared("Leaderboard/ProgressQuest/TimerCanvas/ContentTimer"));
        yield return WaitFor(new ObjectAppeared("Leaderboard/ProgressQuest/ProgressAnimtion"));
        yield return AssertLabel("Leaderboard/ProgressQuest/ProgressAnimtion/TipsProgress", "labelRumbleQuestTip".Localize());

        GameObject progressLabel = GameObject.Find("Leaderboard/ProgressQuest/ProgressAnimtion/Text-SliderCounter");
        // The expected text is built from the manager's current quest progress rather than a fixed
        // number, so it follows whatever the completion response set.
        yield return WaitFor(() => progressLabel.GetComponent<Text>().text == offlineRumbleEventManager.CurrentRumbleInfo.Quest.CurrentProgress.ToString() + "/" + maxProgress);
        yield return WaitFor(new ObjectAppeared("Leaderboard/ProgressQuest/ProgressAnimtion/ButtonClaim"));
        yield return Press("ButtonClaim");
        yield return WaitScreenAppeared<RewardPopupScreen>();
        yield return AssertLabel("Screen-RewardPopup/Mask/Text-Header", "labelRumbleRewardHeader".Localize());
        yield return AssertLabel("Screen-RewardPopup/LowerBlackLine/Text-LowText", "labelRumbleRewardBody".Localize());
        yield return Press("Screen-RewardPopup");
        yield return WaitScreenAppeared<PurchaseSlotScreen>();
        // Discarding closes the slot screen; after that the progress animation must go away and
        // the race-again block must appear.
        yield return Press("Screen-PurchaseSlot/buttons/Button-Discard");
        yield return WaitScreenDisappeared<PurchaseSlotScreen>();
        yield return WaitFor(new ObjectDisappeared("Leaderboard/ProgressQuest/ProgressAnimtion"));
        yield return WaitFor(new ObjectAppeared("Leaderboard/ProgressQuest/LetsRaceAgain!"));
        yield return AssertLabel("Leaderboard/ProgressQuest/LetsRaceAgain!/Text", "labelRumbleRaceEndHint".Localize());
    }

    /// <summary>
    /// With the quest off at entry, the briefing must hide the quest block and the result screen
    /// must never show the progress animation. The end hint uses the no-quest text.
    /// </summary>
    [UITest]
    public IEnumerable RumbleQuestDisabled()
    {
        offlineRumbleEventManager.SetEnterRumblerResponse(false);

        yield return StartCoroutine(OpenRumbleSet());
        GameObject rumbles = GameObject.Find("Screen-RandomRumble/Scroll/subbortObject/RRTiles/");
        GameObject noQuestRumble = rumbles.transform.GetChild(1).gameObject;
        yield return Press(noQuestRumble);
        yield return WaitScreenAppeared<RandomRumbleBriefingScreen>();
        yield return WaitFor(new ObjectDisappeared("RightBlock/ProgresQuest"));

        offlineRumbleEventManager.SetRumbleStatusResponse(RumbleState.STARTED);
        yield return WaitFor(new SceneLoadedStartsWith("Race"));
        yield return StartCoroutine(RunRaceOnPerfects());

        yield return WaitScreenAppeared<RandomRumbleResultScreen>();
        offlineRumbleEventManager.SetRumbleStatusResponse(RumbleState.COMPLETED);
        yield return WaitFor(new ObjectDisappeared("Leaderboard/ProgressQuest/TimerCanvas/ContentTimer"));
        yield return WaitFor(new ObjectDisappeared("Leaderboard/ProgressQuest/ProgressAnimtion"));
        yield return WaitFor(new ObjectAppeared("Leaderboard/ProgressQuest/LetsRaceAgain!"));
        yield return AssertLabel("Leaderboard/ProgressQuest/LetsRaceAgain!/Text", "labelRumbleRaceEndHintNoQuest".Localize());
    }

    /// <summary>
    /// Sets a premium fee of 98, finishes a race, and checks that the restart button shows that
    /// fee. Then the status goes back to PREPARATION and premium funds to 0, so Restart must open
    /// the not-enough-premium dialog. Buying gold there must land on the briefing with the premium
    /// fee label.
    /// </summary>
    [UITest]
    public IEnumerable RestartGoldRumbleFromRaceLeaderboard()
    {
        currentSet.Rumbles[0].ParticipationCost = new Price { PremiumAmount = 98 };
        yield return StartCoroutine(OpenRumbleSet());
        GameObject rumbles = GameObject.Find("Screen-RandomRumble/Scroll/subbortObject/RRTiles/");
        GameObject premiumRumble = rumbles.transform.GetChild(0).gameObject;
        yield return Press(premiumRumble);
        yield return WaitScreenAppeared<RandomRumbleBriefingScreen>();

        offlineRumbleEventManager.SetRumbleStatusResponse(RumbleState.STARTED);
        yield return WaitFor(new SceneLoadedStartsWith("Race"));
        yield return StartCoroutine(RunRaceOnPerfects());
        // COMPLETED is scripted right after the race, so the result screen opens already finished.
        offlineRumbleEventManager.SetRumbleStatusResponse(RumbleState.COMPLETED);
        yield return WaitScreenAppeared<RandomRumbleResultScreen>();

        GameObject restartPriceLabel = GameObject.Find("Button_Restart/PriceInside/NN-Price");
        yield return WaitFor(() => restartPriceLabel.GetComponent<Text>().text == "№" + currentSet.Rumbles[0].ParticipationCost.PremiumAmount.ToString("n0"));

        // Both values are set before Restart is pressed, because the dialog the press must open
        // depends on the emptied balance.
        offlineRumbleEventManager.SetRumbleStatusResponse(RumbleState.PREPARATION, 30);
        settings.Profile.PremiumFunds = 0;
        yield return Press("Button_Restart");
        yield return WaitScreenAppeared<NotEnoughPremiumController>();
        yield return Press("Button-Shop");
        yield return WaitScreenAppeared<PremiumScreen>();
        yield return StartCoroutine(BuyProduct("Element-ProductTile-Currency-GOLD-4/Button"));
        yield return PressBack();
        yield return WaitScreenAppeared<RandomRumbleBriefingScreen>();
        yield return StartCoroutine(CheckBriefingCurrencyFill(0));
        // Leaving the briefing from here is expected to go back to the lobby scene, not to the
        // rumble list.
        yield return PressBack();
        yield return WaitScreenDisappeared<RandomRumbleBriefingScreen>();
        yield return WaitFor(new SceneLoaded(SceneName.Lobby));
    }

    /// <summary>
    /// Cash counterpart of the gold restart test, with a fee of 77 in Amount, the '~' icon, the
    /// cash dialog and the CASH product.
    /// </summary>
    [UITest]
    public IEnumerable RestartCashRumbleFromRaceLeaderboard()
    {
        currentSet.Rumbles[1].ParticipationCost = new Price { Amount = 77 };
        yield return StartCoroutine(OpenRumbleSet());
        GameObject rumbles = GameObject.Find("Screen-RandomRumble/Scroll/subbortObject/RRTiles/");
        GameObject cashRumble = rumbles.transform.GetChild(1).gameObject;
        yield return Press(cashRumble);
        yield return WaitScreenAppeared<RandomRumbleBriefingScreen>();

        offlineRumbleEventManager.SetRumbleStatusResponse(RumbleState.STARTED);
        yield return WaitFor(new SceneLoadedStartsWith("Race"));
        yield return StartCoroutine(RunRaceOnPerfects());
        offlineRumbleEventManager.SetRumbleStatusResponse(RumbleState.COMPLETED);
        yield return WaitScreenAppeared<RandomRumbleResultScreen>();

        GameObject restartPriceLabel = GameObject.Find("Button_Restart/PriceInside/NN-Price");
        yield return WaitFor(() => restartPriceLabel.GetComponent<Text>().text == "~" + currentSet.Rumbles[1].ParticipationCost.Amount.ToString("n0"));

        offlineRumbleEventManager.SetRumbleStatusResponse(RumbleState.PREPARATION, 30);
        settings.Profile.Funds = 0;
        yield return Press("Button_Restart");
        yield return WaitScreenAppeared<NotEnoughFundsController>();
        yield return Press("Button-Shop");
        yield return WaitScreenAppeared<PremiumScreen>();
        yield return StartCoroutine(BuyProduct("Element-ProductTile-Currency-CASH-4/Button"));
        yield return PressBack();
        yield return WaitScreenAppeared<RandomRumbleBriefingScreen>();
        yield return StartCoroutine(CheckBriefingCurrencyFill(1));
        yield return PressBack();
        yield return WaitScreenDisappeared<RandomRumbleBriefingScreen>();
        yield return WaitFor(new SceneLoaded(SceneName.Lobby));
    }

    /// <summary>
    /// Swaps in a LeaveRequestRumbleEventManager after Init has run, so offlineRumbleEventManager
    /// still points at the old manager and is not used here. Pressing back on the cash briefing
    /// must then end in a race scene instead of leaving.
    /// </summary>
    [UITest]
    public IEnumerable CantLeaveRumbleWhenStatusStarted()
    {
        LeaveRequestRumbleEventManager rumbleEventManager = new LeaveRequestRumbleEventManager();
        DependencyInjector.ReplaceComponent<RumbleEventManager>(rumbleEventManager);

        yield return StartCoroutine(OpenRumbleSet());
        GameObject rumbles = GameObject.Find("Screen-RandomRumble/Scroll/subbortObject/RRTiles/");
        GameObject cashRumble = rumbles.transform.GetChild(1).gameObject;
        yield return Press(cashRumble);
        yield return WaitScreenAppeared<RandomRumbleBriefingScreen>();
        yield return PressBack();
        yield return WaitFor(new SceneLoadedStartsWith("Race"));
    }

    #endregion
    #region CheckErrors

    /// <summary>
    /// Covers CLIENT_MISBEHAVE_ERROR twice. First it comes with a PREPARATION status while the
    /// briefing is open, which must return to the rumble list with a ticker. Then it comes with
    /// COMPLETED after a race, which must end in the lobby with the same ticker.
    /// </summary>
    [UITest]
    public IEnumerable CheckRumbleErrors()
    {
        currentSet.Rumbles[1].ParticipationCost = new Price { Amount = 77 };
        yield return StartCoroutine(OpenRumbleSet());
        GameObject rumbles = GameObject.Find("Screen-RandomRumble/Scroll/subbortObject/RRTiles/");
        GameObject cashRumble = rumbles.transform.GetChild(1).gameObject;
        yield return Press(cashRumble);
        yield return WaitScreenAppeared<RandomRumbleBriefingScreen>();

        offlineRumbleEventManager.SetResponseError(ResponseError.CLIENT_MISBEHAVE_ERROR);
        offlineRumbleEventManager.SetRumbleStatusResponse(RumbleState.PREPARATION);

        yield return WaitScreenAppeared<RandomRumbleScreen>();
        yield return WaitFor(new ObjectAppeared<Ticker>());
        yield return AssertLabel("Ticker/BG-Ticker/Text", "labelRumbleNotValid".Localize());
        // Cleared before the tile is pressed again, so the second entry runs without the scripted
        // error.
        offlineRumbleEventManager.ClearResponseError();
        yield return Press(cashRumble);

        offlineRumbleEventManager.SetRumbleStatusResponse(RumbleState.STARTED);
        yield return WaitFor(new SceneLoadedStartsWith("Race"));
        yield return StartCoroutine(RunRaceOnPerfects());
        offlineRumbleEventManager.SetResponseError(ResponseError.CLIENT_MISBEHAVE_ERROR);
        offlineRumbleEventManager.SetRumbleStatusResponse(RumbleState.COMPLETED);

        yield return WaitFor(new SceneLoaded(SceneName.Lobby));
        yield return WaitFor(new ObjectAppeared<Ticker>());
        yield return AssertLabel("Ticker/BG-Ticker/Text", "labelRumbleNotValid".Localize());
    }

    /// <summary>
    /// Adds a third rumble with 100 as its second argument and checks briefing paging: the pager
    /// must start at 1, reach 3 after two next presses, and wrap back to 1 after numberOfPages
    /// minus 2 more.
    /// </summary>
    [UITest]
    public IEnumerable Check100PlayersRumble()
    {
        currentSet.Rumbles[1].ParticipationCost = new Price { Amount = 77 };
        settings.Profile.Session.RumbleSets.Sets[0].Rumbles.Add(offlineRumbleEventManager.CreateRumble(new Price { Amount = 100 }, 100));

        yield return StartCoroutine(OpenRumbleSet());
        GameObject rumbles = GameObject.Find("Screen-RandomRumble/Scroll/subbortObject/RRTiles/");
        // Child 2 is the added rumble only when the set from Init holds exactly two rumbles.
        GameObject cashRumble = rumbles.transform.GetChild(2).gameObject;

        // Draws 74 to 98 players, since the upper bound is excluded.
        int numberOfPlayers = Random.Range(74, 99);
        offlineRumbleEventManager.SetRumbleStatusResponse(RumbleState.PREPARATION, 30, offlineRumbleEventManager.CreateRumblerLeaderboard(numberOfPlayers));
        yield return Press(cashRumble);
        yield return WaitScreenAppeared<RandomRumbleBriefingScreen>();
        RectTransform leaderboardRect = GameObject.Find("Screen-RandomRumbleBriefing/Scroll/FlipPage/Page-01/").GetComponent<RectTransform>();
        int numberOfPlayersOnPage = leaderboardRect.childCount;
        // Pages are counted for 100 slots, not for numberOfPlayers. With 8 rows on the first page
        // this gives ceil(12.5) = 13 pages, and 2 plus 11 presses make one full cycle back to page
        // 1.
        int numberOfPages = Mathf.CeilToInt(100f / numberOfPlayersOnPage);

        // Lets the briefing lay out its leaderboard before the counter is read.
        yield return new WaitForSeconds(1f);
        yield return AssertLabel("Text-PageCounter", "1/" + numberOfPages);
        yield return StartCoroutine(PressBriefingNextPage(2));
        yield return AssertLabel("Text-PageCounter", "3/" + numberOfPages);
        yield return StartCoroutine(PressBriefingNextPage(numberOfPages - 2));
        yield return AssertLabel("Text-PageCounter", "1/" + numberOfPages);

        offlineRumbleEventManager.SetRumbleStatusResponse(RumbleState.STARTED, 0, offlineRumbleEventManager.CreateRumblerLeaderboard(numberOfPlayers));
        yield return WaitFor(new SceneLoadedStartsWith("Race"));
        yield return StartCoroutine(RunRaceOnPerfects());
        offlineRumbleEventManager.SetRumbleStatusResponse(RumbleState.COMPLETED, 0, offlineRumbleEventManager.CreateRumblerLeaderboard(numberOfPlayers));

        yield return WaitScreenAppeared<RandomRumbleResultScreen>();
        RectTransform resultLeaderboardRect = GameObject.Find("Screen-RandomRumbleResult/Leaderboard/ScrollRectCanvas/SupportViewport/List").GetComponent<RectTransform>();
    }

    /// <summary>
    /// Press is called without yield here, so each tap is followed only by a half-second pause; the
    /// total wait is numberOfTimes times 0.5 seconds.
    /// </summary>
    IEnumerator PressBriefingNextPage(int numberOfTimes)
    {
        for (int i = 0; i < numberOfTimes; i++)
        {
            Press("Btn-Next");
            yield return new WaitForSeconds(0.5f);
        }
    }
    #endregion

    /// <summary>
    /// Recomputes the three place prizes the briefing should show and waits until each label
    /// matches. The bank is players times fee times (100 minus commission) over 100, rounded up,
    /// with players raised to MinParticipants when fewer joined. Each prize is its
    /// BankDistributionPercent of the bank, rounded up. With 6 players, a fee of 100 and a
    /// commission of 10, the bank is 540, and a 50 percent share gives 270.
    /// </summary>
    IEnumerator CheckPlacePrizes(int rumbleIndex, int numOfPlayers)
    {
        Rumble rumble = currentSet.Rumbles[rumbleIndex];
        string currencyIcon = string.Empty;
        int participationCost = 0;
        // Only indices 0 and 1 are handled; any other index leaves the icon empty and the fee at
        // 0, which gives zero prizes.
        switch (rumbleIndex)
        {
            case 0:
                currencyIcon = "№";
                participationCost = rumble.ParticipationCost.PremiumAmount;
                break;
            case 1:
                currencyIcon = "~";
                participationCost = rumble.ParticipationCost.Amount;
                break;
        }

        float bank;
        // Below the minimum, the bank is sized as if MinParticipants had joined, so 2 players with
        // a minimum of 4 are priced as 4.
        if (numOfPlayers < rumble.MinParticipants)
        {
            bank = Mathf.Ceil(rumble.MinParticipants * participationCost * (100 - rumble.CommissionPercent) / 100f);
        }
        else
        {
            bank = Mathf.Ceil(numOfPlayers * participationCost * (100 - rumble.CommissionPercent) / 100f);
        }

        // Rounding happens twice: a bank of 898.2 becomes 899, and then 33 percent of it, 296.67,
        // becomes 297.
        int firstPlaceReward = Mathf.CeilToInt(rumble.PlacePrizes[0].BankDistributionPercent * bank / 100f);
        int secondPlaceReward = Mathf.CeilToInt(rumble.PlacePrizes[1].BankDistributionPercent * bank / 100f);
        int thirdPlaceReward = Mathf.CeilToInt(rumble.PlacePrizes[2].BankDistributionPercent * bank / 100f);

        // Labels are found once; the waits then poll their text until it matches.
        var firstPlaceLabel = GameObject.Find("RightBlock/RewardsCanvas/RewardObject-1/Object_RewradMini/Element-RewardMini(Clone)/Text-MoneyOrBrand");
        var secondPlaceLabel = GameObject.Find("RightBlock/RewardsCanvas/RewardObject-2/Object_RewradMini/Element-RewardMini(Clone)/Text-MoneyOrBrand");
        var thirdPlaceLabel = GameObject.Find("RightBlock/RewardsCanvas/RewardObject-3/Object_RewradMini/Element-RewardMini(Clone)/Text-MoneyOrBrand");
        yield return WaitFor(() => firstPlaceLabel.GetComponent<Text>().text == currencyIcon + firstPlaceReward.ToString("n0"));
        yield return WaitFor(() => secondPlaceLabel.GetComponent<Text>().text == currencyIcon + secondPlaceReward.ToString("n0"));
        yield return WaitFor(() => thirdPlaceLabel.GetComponent<Text>().text == currencyIcon + thirdPlaceReward.ToString("n0"));

    }

    /// <summary>
    /// Waits until the briefing fee label shows the icon and fee for rumble 0 (premium) or rumble 1
    /// (cash); other indices expect an empty icon and 0.
    /// </summary>
    IEnumerator CheckBriefingCurrencyFill(int rumbleIndex)
    {
        string currencyIcon = string.Empty;
        int rumbleFee = 0;
        switch (rumbleIndex)
        {
            case 0:
                currencyIcon = "№";
                rumbleFee = currentSet.Rumbles[rumbleIndex].ParticipationCost.PremiumAmount;
                break;
            case 1:
                currencyIcon = "~";
                rumbleFee = currentSet.Rumbles[rumbleIndex].ParticipationCost.Amount;
                break;
        }

        // Waiting for the briefing's scroll first makes sure the fee label exists before the Find.
        yield return WaitFor(new ObjectAppeared("Screen-RandomRumbleBriefing/Scroll"));
        GameObject feeText = GameObject.Find("Scroll/BalanceAndFee/Text-FeePrice");
        yield return WaitFor(() => feeText.GetComponent<Text>().text == currencyIcon + rumbleFee.ToString("n0"));
    }

    /// <summary>
    /// Presses a shop tile, confirms the alert and waits for it to close; neither press is yielded,
    /// so the waits on the alert do the pacing.
    /// </summary>
    IEnumerator BuyProduct(string productPath)
    {
        Press(productPath);
        yield return WaitFor(new ObjectAppeared<Alert>());
        Press("Alert/Background/Buttons/Button-OK");
        yield return WaitFor(new ObjectDisappeared<Alert>());
    }

    /// <summary>
    /// Checks one tile on the rumble list for its name, highest prize and fee. The highest prize
    /// uses a full bank of MaxParticipants: 10 players at 100 with a commission of 10 gives 900,
    /// and a 50 percent first place gives 450.
    /// </summary>
    IEnumerator CheckRumbleTileFill(int rumbleIndex, bool isPremium)
    {
        Rumble rumble = currentSet.Rumbles[rumbleIndex];
        GameObject container = GameObject.Find("Screen-RandomRumble/Scroll/subbortObject/RRTiles/");
        // Each list is indexed by rumbleIndex, so the n-th match of each name part must belong to
        // the n-th tile.
        List<GameObject> rumbleName = container.SlowlyGetAllChildrenByNamePart("Text-RumbleName");
        List<GameObject> maxReward = container.SlowlyGetAllChildrenByNamePart("Text-MoneyOrBrand");
        List<GameObject> price = container.SlowlyGetAllChildrenByNamePart("Text-FeePrice");

        string expectedRumbleName = rumble.LocalizedName.Value_string;
        int expectedPrice = isPremium ? rumble.ParticipationCost.PremiumAmount : rumble.ParticipationCost.Amount;
        string currencyIcon = isPremium ? "№" : "~";
        float fullBank = Mathf.Ceil(rumble.MaxParticipants * expectedPrice * (100 - rumble.CommissionPercent) / 100f);
        int expectedMaxReward = Mathf.CeilToInt(rumble.PlacePrizes[0].BankDistributionPercent * fullBank / 100f);

        yield return WaitFor(() => rumbleName[rumbleIndex].GetComponent<Text>().text == expectedRumbleName);
        yield return WaitFor(() => maxReward[rumbleIndex].GetComponent<Text>().text == currencyIcon + expectedMaxReward.ToString("n0"));
        yield return WaitFor(() => price[rumbleIndex].GetComponent<Text>().text == currencyIcon + expectedPrice.ToString("n0"));
    }

    /// <summary>
    /// Shared entry to the rumble list. It loads the lobby, opens the fourth navigation button, and
    /// waits for the rumble event tile to appear and lose its Loading child before opening it.
    /// Tests edit currentSet before calling this.
    /// </summary>
    IEnumerator OpenRumbleSet()
    {
        yield return LoadScene(SceneName.Lobby);
        yield return WaitScreenAppeared<LobbyScreen>();
        yield return Press("NavigationButtons/Button-4");
        yield return WaitFor(new ObjectAppeared("EventTile-RUMBLE"));
        yield return WaitFor(new ObjectDisappeared("EventTile-RUMBLE/Loading"));
        yield return Press("EventTile-RUMBLE");
        yield return WaitScreenAppeared<RandomRumbleScreen>();
    }
}
