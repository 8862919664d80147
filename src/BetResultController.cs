/*
 * Shows the result panel of a realtime bet and fills its labels from a RealtimeBetStatus according
 * to its State, which is one of three cases: the opponent folded, the player folded, or it is the
 * player's turn after an opponent raise. Show stores the status. Update then reads it every frame
 * through UpdateTimer to run the countdown while the timer object is active. The button handlers
 * hide the panel and report the player's choice through OnResume, OnRematch and OnConfirmFold.
 * Show must run first, since the handlers read the stored status.
 */
using System;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;
using UnityEngine;
using UnityEngine.UI;

public class BetResultController : MonoBehaviour
{
    [Inject]
    private UIManager uiManager;

    [Inject]
    private Settings settings;

    [Inject]
    private TickersManager tickersManager;

    [Inject]
    private UIAssetManager uiAssetManager;

    [SerializeField]
    private Button NewSearchBtn;

    [SerializeField]
    private Button CloseBtn;

    [SerializeField]
    private Image TimerCircle;

    [SerializeField]
    private GameObject TimerGO;

    [SerializeField]
    private Text Timer;

    [SerializeField]
    private Text Message;

    [SerializeField]
    private RealtimeBetLabel CashLbl;

    [SerializeField]
    private GameObject BankFeeGO;

    [SerializeField]
    private RealtimeBetLabel BankFeeLbl;

    [SerializeField]
    private RealtimeBetLabel GoldLbl;

    [SerializeField]
    private RealtimeBetLabel NewSearchCost;

    [SerializeField]
    private RealtimeBetLabel TotalCashLbl;

    [SerializeField]
    private RealtimeBetLabel TotalGoldLbl;

    [SerializeField]
    private GameObject PrizeBagGO;

    [SerializeField]
    private GameObject CarRatingPenaltyGO;

    [SerializeField]
    private GameObject LeagueRatingPenaltyGO;

    [SerializeField]
    private GameObject PenaltySeparatorGO;

    [SerializeField]
    private GameObject RatingPenaltiesGO;

    [SerializeField]
    private Text CarRatingPenalty;

    [SerializeField]
    private Text LeagueRatingPenalty;

    [SerializeField]
    private Image carRatingIcon;

    public event Action OnResume;

    public event Action OnRematch;

    public event Action OnConfirmFold;

    /// <summary>
    /// Last status passed to Show; the countdown reads its Timeout fields and the button handlers
    /// read its State.
    /// </summary>
    private RealtimeBetStatus betStatus;

    private void Awake()
    {
        DependencyInjector.Inject(this);
    }

    public void Show(RealtimeBetStatus betStatus)
    {
        this.betStatus = betStatus;
        
        // Opponent folded: the bank and the prize are shown with the bank fee and the prize bag,
        // and the close button and timer are hidden, so there is no way back into the bet.
        if (betStatus.State == RealtimeBetState.OPPONENT_FOLDED)
        {
            BankFeeGO.SetActive(true);
            BankFeeLbl.ParseBet(betStatus.BankFee);
            Message.text = "labelProRTMLeaveBody3".Localize();

            CashLbl.SetCash(betStatus.Bank.Cash);
            GoldLbl.SetGold(betStatus.Bank.Gold);
            TotalCashLbl.SetCash(betStatus.Prize.Cash);
            TotalGoldLbl.SetGold(betStatus.Prize.Gold);

            CloseBtn.gameObject.SetActive(false);

            PrizeBagGO.SetActive(true);
            TimerGO.SetActive(false);
        }
        else if (betStatus.State == RealtimeBetState.PLAYER_FOLDED)
        {
            // Player folded: both the amount and the total shown are the player's own total bet,
            // and with no prize bag, timer or close button the panel is final.
            BankFeeGO.SetActive(false);
            Message.text = "labelProRTMLeaveBody1B".Localize();

            CashLbl.SetCash(betStatus.PlayerTotalBet.Cash);
            GoldLbl.SetGold(betStatus.PlayerTotalBet.Gold);
            TotalCashLbl.SetCash(betStatus.PlayerTotalBet.Cash);
            TotalGoldLbl.SetGold(betStatus.PlayerTotalBet.Gold);

            CloseBtn.gameObject.SetActive(false);

            PrizeBagGO.SetActive(false);
            TimerGO.SetActive(false);
        }
        else if (betStatus.State == RealtimeBetState.PLAYER_TURN_OPPONENT_RAISED)
        {
            // Opponent raised during the player's turn: the close button stays visible to return
            // to the bet, and the timer shows how long is left to decide.
            BankFeeGO.SetActive(false);
            Message.text = "labelProRTMLeaveBody1A".Localize();

            CashLbl.SetCash(betStatus.PlayerTotalBet.Cash);
            GoldLbl.SetGold(betStatus.PlayerTotalBet.Gold);
            TotalCashLbl.SetCash(betStatus.PlayerTotalBet.Cash);
            TotalGoldLbl.SetGold(betStatus.PlayerTotalBet.Gold);

            CloseBtn.gameObject.SetActive(true);

            PrizeBagGO.SetActive(false);
            TimerGO.SetActive(true);

            // Fills the timer at once so the panel does not show stale values before the next
            // Update.
            UpdateTimer();
        }
        else
        {
            // betStatus has already been stored when this throws, so the handlers would see the
            // unsupported state.
            throw new Exception("Unsupported betStatus.State");
        }

        NewSearchCost.ParseBet(betStatus.PlayerEntryFee);
        // Only the cash part of the entry fee is checked against funds. Example: funds 500 with an
        // entry fee of 600 cash leave the button non-interactive, and OnNewSearchLockedBtn then
        // shows the not-enough-funds ticker.
        NewSearchBtn.interactable = settings.Profile.Funds >= betStatus.PlayerEntryFee.Cash;

        // The Thrift __isset flags tell which penalties were sent; the separator appears only when
        // both are present, the group when either is.
        PenaltySeparatorGO.SetActive(betStatus.__isset.carRatingPenalty && betStatus.__isset.leagueRatingPenalty);
        RatingPenaltiesGO.SetActive(betStatus.__isset.carRatingPenalty || betStatus.__isset.leagueRatingPenalty);
        CarRatingPenaltyGO.SetActive(betStatus.__isset.carRatingPenalty);
        LeagueRatingPenaltyGO.SetActive(betStatus.__isset.leagueRatingPenalty);
        // Both texts are written even when their penalty is unset; those rows are hidden in that
        // case.
        CarRatingPenalty.text = betStatus.CarRatingPenalty.ToString();
        LeagueRatingPenalty.text = betStatus.LeagueRatingPenalty.ToString();
        PlayerCar playerCar = settings.Profile.PlayerCars.CurrentCar;
        LeagueLevelRating leagueRating = settings.Profile.GetRating(playerCar);
        // The icon comes from the rating of the profile's current car, not from the bet status.
        carRatingIcon.sprite = uiAssetManager.LoadSpriteFromAtlas(leagueRating.IconName, "Main");
    }

    private void UpdateTimer()
    {
        if (!TimerGO.activeSelf)
        {
            return;
        }

        // Example: Timeout 1000, server time 985 and TimeoutDuration 30 give 15 and a half-filled
        // circle; at server time 1005 the value is -5, so the close button is disabled and the
        // display clamps to 0.
        int secondsLeft = betStatus.Timeout - settings.CurrentServerTimestamp;
        // Disabling the Button component rather than its GameObject keeps the button visible but
        // stops clicks once time has run out.
        CloseBtn.enabled = secondsLeft > 0;
        secondsLeft = Mathf.Max(secondsLeft, 0);
        TimerCircle.fillAmount = (float)secondsLeft / (float)betStatus.TimeoutDuration;
        Timer.text = secondsLeft.ToString();
    }

    private void Update()
    {
        UpdateTimer();
    }

    public void OnCloseBtn()
    {
        // The panel hides before OnResume is raised, so the bet resumes with the panel already
        // closed.
        gameObject.SetActive(false);
        OnResume();
    }

    public void OnLobbyBtn()
    {
        // Leaving while the player still has to answer a raise counts as a fold, so the fold is
        // confirmed first; in the folded states it has already happened.
        if (betStatus.State == RealtimeBetState.PLAYER_TURN_OPPONENT_RAISED)
        {
            OnConfirmFold.Fire();
        }

        gameObject.SetActive(false);

        // When already in the lobby, closing the active screen is enough; otherwise the lobby
        // scene is loaded.
        if (SceneExtensions.IsLobbyScene())
        {
            uiManager.ActiveScreen.CloseScreen();
        }
        else
        {
            uiManager.LoadScene(SceneName.Lobby);
        }
    }

    public void OnNewSearchBtn()
    {
        // Same fold confirmation as in OnLobbyBtn, raised before OnRematch so that the fold comes
        // before the new search.
        if (betStatus.State == RealtimeBetState.PLAYER_TURN_OPPONENT_RAISED)
        {
            OnConfirmFold.Fire();
        }

        gameObject.SetActive(false);
        OnRematch.Fire();
    }

    public void OnNewSearchLockedBtn()
    {
        // This handler only explains the locked state; whether the button is locked is decided by
        // the interactable flag that Show sets from funds.
        bool interactable = NewSearchBtn.interactable;
        if (!interactable)
        {
            tickersManager.ShowMessage("labelNotEnoughFunds");
        }
    }
}
