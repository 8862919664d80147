/*
 * Runs the betting round that comes before a real-time race and keeps its panel of buttons,
 * labels, bank, balance and timer in step with the bet status the server returns. StartBetsProcess
 * picks the drift or drag realtime manager, sets the poll interval, resets the state and sends a
 * STATUS request. Every response, whether from polling or from a button, comes back through
 * OnBetCallback. That method stores the status, animates the bank and balance, sets the status
 * label and branches on the state. Opponent turns keep polling, player turns enable the buttons,
 * and folded or START_RACE states end the round. Update counts the turn timer down and makes one
 * default move per player turn when the timer runs out.
 */
using System;
using System.Collections;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using UnityEngine.UI;
using Debug = UnityEngine.Debug;

public class BetsController : MonoBehaviour
{

    #region Injection
    [Inject]
    private Settings settings;

    [Inject]
    private UIManager uiManager;

    [Inject]
    private TickersManager tickersManager;

    [Inject]
    private DragRealtimeGameManager dragRealtimeGameManager;

    [Inject]
    private DriftRealtimeGameManager driftRealtimeGameManager;

    /// <summary>
    /// Assigned only in StartBetsProcess, so it must run before any button handler sends a request.
    /// </summary>
    private AbstractRealtimeGameManager realtimeGameManager;

    #endregion

    [SerializeField]
    private Animator timerAnimator;

    [SerializeField]
    private string hideTrigger;

    [SerializeField]
    private string showTrigger;

    [SerializeField]
    private string rotateTrigger;

    [SerializeField]
    private string isPlayerTurnFlag;

    [SerializeField]
    private GameObject timerContent;

    [SerializeField]
    private IAnimation ShowBankAndButtons;

    [SerializeField]
    private AutoCount BankNumbersIncreasing;

    [SerializeField]
    private AutoCount BalanceNumbersIncreasing;

    [SerializeField]
    private IAnimation LoadRaceAnim;

    [SerializeField]
    private IAnimation RematchAnim;

    /// <summary>
    /// Sent unchanged with every bet request of the round.
    /// </summary>
    private string token;

    /// <summary>
    /// Stays true from ResetState until the first player-turn or opponent-turn response. That
    /// response shows the bank and timer; later turns only rotate the timer.
    /// </summary>
    private bool isFirstResponse;

    /// <summary>
    /// Holds whether the previous status was OPPONENT_TURN, so repeated opponent-turn polls do not
    /// rotate the timer again.
    /// </summary>
    private bool prevStateIsOpponentTurn;

    /// <summary>
    /// Guards the timeout move in Update. OnPlayerTurn clears it, so the move can happen once per
    /// player turn.
    /// </summary>
    private bool isDefaultButtonPressed;

    /// <summary>
    /// Set once the user confirms a fold from the popup, so the folded status that follows does not
    /// open the popup again.
    /// </summary>
    private bool isFoldConfirmed;

    /// <summary>
    /// The last bank amounts animated. ResetState sets them to -1 so the first real amount always
    /// counts as a change.
    /// </summary>
    private RealtimeBet prevBank;

    private RealtimeBet prevBalance;

    private RealtimeBetStatus betStatus;

    /// <summary>
    /// Seconds between STATUS polls. The config value is in milliseconds, so 500 becomes 0.5.
    /// </summary>
    private float requestDelay = 0.2f;

    [SerializeField]
    private Button FoldBtn;

    [SerializeField]
    private Button RaiseCashBtn;

    [SerializeField]
    private Button RaiseGoldBtn;

    [SerializeField]
    private Button RaceBtn;

    [SerializeField]
    private Button CallAndRaceBtn;

    [SerializeField]
    private Text Status;

    [SerializeField]
    private Text Timer;

    [SerializeField]
    private RealtimeBetLabel Balance;

    [SerializeField]
    private RealtimeBetLabel Bank;

    [SerializeField]
    private RealtimeBetLabel CallPrice;

    [SerializeField]
    private RealtimeBetLabel RaiseCashPrice;

    [SerializeField]
    private RealtimeBetLabel RaiseGoldPrice;

    [SerializeField]
    private Image TimerCircle;

    [SerializeField]
    private BetResultController BetResultController;

    [SerializeField]
    private Text RaiseCashBtnLbl;

    [SerializeField]
    private Text RaiseGoldBtnLbl;

    /// <summary>
    /// Reads betStatus directly, so it needs a status to have arrived. After ResetState it is null
    /// until the first non-null response.
    /// </summary>
    private bool IsPlayerTurn
    {
        get
        {
            return betStatus.State == RealtimeBetState.PLAYER_TURN ||
            betStatus.State == RealtimeBetState.PLAYER_TURN_OPPONENT_RAISED;
        }
    }

    public event Action OnRematch;
    public event Action OnLoadRace;

    /// <summary>
    /// Injection fills the [Inject] fields, and the result popup's rematch, fold-confirm and resume
    /// events are routed to this controller.
    /// </summary>
    private void Awake()
    {
        BetResultController.gameObject.SetActive(false);

        DependencyInjector.Inject(this);

        BetResultController.OnRematch += Rematch;
        BetResultController.OnConfirmFold += OnConfirmFold;
        BetResultController.OnResume += OnResume;
    }

    private void OnDestroy()
    {
        BetResultController.OnRematch -= Rematch;
        BetResultController.OnConfirmFold -= OnConfirmFold;
    }

    /// <summary>
    /// Starts a round. Call it again for each new round, because it clears the flags and the
    /// displayed amounts.
    /// </summary>
    public void StartBetsProcess(string token, bool isDriftRace)
    {
        this.token = token;

        if (isDriftRace)
        {
            realtimeGameManager = driftRealtimeGameManager;
        }
        else
        {
            realtimeGameManager = dragRealtimeGameManager;
        }

        // The config value is used only when the field is marked as set; otherwise requestDelay
        // keeps its current value.
        if (settings.Config.RealtimeConnectionConfig != null &&
            settings.Config.RealtimeConnectionConfig.__isset.betStatusRefreshIntervalInMillis)
        {
            requestDelay = settings.Config.RealtimeConnectionConfig.BetStatusRefreshIntervalInMillis / 1000f;
        }

        // The state is reset before the first request so that its response sees fresh flags and -1
        // baselines.
        ResetState();
        realtimeGameManager.SendBetRequest(RealtimeBetRequestType.STATUS, token, OnBetCallback);
    }

    private void ResetState()
    {
        isFirstResponse = true;
        isDefaultButtonPressed = false;
        isFoldConfirmed = false;

        CallAndRaceBtn.gameObject.SetActive(false);

        Bank.SetCash(0);
        Balance.SetCash(0);

        prevBank = new RealtimeBet { Cash = -1, Gold = -1};
        prevBalance = new RealtimeBet { Cash = -1, Gold = -1};

        RaceBtn.gameObject.SetActive(true);
        RaiseCashBtn.gameObject.SetActive(true);
        FoldBtn.gameObject.SetActive(true);
        CallAndRaceBtn.gameObject.SetActive(false);
        RaiseGoldBtn.gameObject.SetActive(false);

        BetResultController.gameObject.SetActive(false);

        // With no status, Update skips the countdown until the first response arrives.
        betStatus = null;
    }

    private IEnumerator SendStatusRequestWithDelay()
    {
        yield return new WaitForSeconds(requestDelay);
        realtimeGameManager.SendBetRequest(RealtimeBetRequestType.STATUS, token, OnBetCallback);
    }

    /// <summary>
    /// The single handler for STATUS, CALL, FOLD and raise responses, so every request path ends
    /// here.
    /// </summary>
    private void OnBetCallback(SimpleRealtimeBetResponse response)
    {
        if (this.IsNullOrInactive())
        {
            return;
        }

        // A response without a status leaves betStatus unchanged and asks again after
        // requestDelay.
        if (response.BetStatus == null)
        {
            StartCoroutine(SendStatusRequestWithDelay());
            return;
        }

        // The old state is read before it is overwritten. On the first response of a round
        // betStatus is null, so the flag keeps its earlier value.
        if (betStatus != null)
        {
            prevStateIsOpponentTurn = betStatus.State == RealtimeBetState.OPPONENT_TURN;
        }

        betStatus = response.BetStatus;

        // Amounts and label are updated before the state branch, so they show even when that
        // branch throws.
        ChangeBankAndBalanceAmount();
        UpdateStatus();

        switch (betStatus.State)
        {
            case RealtimeBetState.PLAYER_FOLDED:
            case RealtimeBetState.OPPONENT_FOLDED:
                ShowBetResultPopup();
                break;

            case RealtimeBetState.PLAYER_TURN:
            case RealtimeBetState.PLAYER_TURN_OPPONENT_RAISED:
                OnPlayerTurn();
                break;

            case RealtimeBetState.START_RACE:
                StartCoroutine(LoadRaceWithDelay());
                break;

            case RealtimeBetState.OPPONENT_TURN:
                OnOpponentTurn();
                break;

            // Any other state throws from inside the response callback.
            default:
                throw new Exception(
                    "Unsupported SimpleRealtimeBetResponse BetStatus State - " + betStatus.State);
        }
    }

    /// <summary>
    /// An unset raise field compares false for every state, so callers can test states without
    /// checking __isset first.
    /// </summary>
    private bool IsBetRaiseCashStatusEqual(RealtimeBetRaiseState state)
    {
        return betStatus.__isset.betRaiseStateCash && betStatus.BetRaiseStateCash == state;
    }

    private bool IsBetRaiseGoldStatusEqual(RealtimeBetRaiseState state)
    {
        return betStatus.__isset.betRaiseStateGold && betStatus.BetRaiseStateGold == state;
    }

    /// <summary>
    /// Within each state the first matching branch wins. For example, in PLAYER_TURN with cash
    /// RAISE_POSSIBLE and gold PLAYER_HAS_NO_MONEY, the first branch is taken because it uses OR.
    /// Cash PLAYER_HAS_NO_MONEY with gold unset reaches the third branch.
    /// </summary>
    private void UpdateStatus()
    {
        if (betStatus.State == RealtimeBetState.PLAYER_TURN)
        {
            if (IsBetRaiseCashStatusEqual(RealtimeBetRaiseState.RAISE_POSSIBLE) 
                || IsBetRaiseGoldStatusEqual(RealtimeBetRaiseState.RAISE_POSSIBLE))
            {
                Status.text = "labelProRTMStatusFrstTurn".Localize();
            }
            else if (IsBetRaiseCashStatusEqual(RealtimeBetRaiseState.PLAYER_HAS_NO_MONEY) 
                     && IsBetRaiseGoldStatusEqual(RealtimeBetRaiseState.PLAYER_HAS_NO_MONEY))
            {
                Status.text = "labelProRTMStatusFrstTurnNoMoneyPlayer".Localize();
            }
            else if (IsBetRaiseCashStatusEqual(RealtimeBetRaiseState.PLAYER_HAS_NO_MONEY) 
                     && !betStatus.__isset.betRaiseStateGold)
            {
                Status.text = "labelProRTMStatusFrstTurnNoMoneyPlayer".Localize();
            }
            else if (IsBetRaiseCashStatusEqual(RealtimeBetRaiseState.OPPONENT_HAS_NO_MONEY) 
                     && IsBetRaiseGoldStatusEqual(RealtimeBetRaiseState.OPPONENT_HAS_NO_MONEY))
            {
                Status.text = "labelProRTMStatusFrstTurnNoMoneyEnemy".Localize();
            }
            else if (IsBetRaiseCashStatusEqual(RealtimeBetRaiseState.OPPONENT_HAS_NO_MONEY) 
                     && !betStatus.__isset.betRaiseStateGold)
            {
                Status.text = "labelProRTMStatusFrstTurnNoMoneyEnemy".Localize();
            }
            else if (IsBetRaiseCashStatusEqual(RealtimeBetRaiseState.OPPONENT_HAS_NO_MONEY) 
                     && IsBetRaiseGoldStatusEqual(RealtimeBetRaiseState.PLAYER_HAS_NO_MONEY))
            {
                Status.text = "labelProRTMStatusFrstTurnNoMoney".Localize();
            }
            else if (IsBetRaiseCashStatusEqual(RealtimeBetRaiseState.PLAYER_HAS_NO_MONEY) 
                     && IsBetRaiseGoldStatusEqual(RealtimeBetRaiseState.OPPONENT_HAS_NO_MONEY))
            {
                Status.text = "labelProRTMStatusFrstTurnNoMoney".Localize();
            }
            else
            {
                Debug.LogWarning("Unsupported case for status label");
            }
        }
        else if (betStatus.State == RealtimeBetState.PLAYER_TURN_OPPONENT_RAISED)
        {
            // Opponent-has-no-money is checked first, so cash OPPONENT_HAS_NO_MONEY with gold
            // RAISE_POSSIBLE still shows this label.
            if (IsBetRaiseCashStatusEqual(RealtimeBetRaiseState.OPPONENT_HAS_NO_MONEY) 
                || IsBetRaiseGoldStatusEqual(RealtimeBetRaiseState.OPPONENT_HAS_NO_MONEY))
            {
                Status.text = "labelProRTMStatusRivNoMoney".Localize();
            }
            else if (IsBetRaiseCashStatusEqual(RealtimeBetRaiseState.RAISE_POSSIBLE) 
                     || IsBetRaiseGoldStatusEqual(RealtimeBetRaiseState.RAISE_POSSIBLE))
            {
                Status.text = "labelProRTMStatusBetFull".Localize();
            }
            else if (IsBetRaiseCashStatusEqual(RealtimeBetRaiseState.PLAYER_HAS_NO_MONEY)
                     || IsBetRaiseGoldStatusEqual(RealtimeBetRaiseState.PLAYER_HAS_NO_MONEY))
            {
                Status.text = "labelProRTMStatusNoMoney".Localize();
            }
            else
            {
                Debug.LogWarning("Unsupported case for status label");
            }
        }
        else if (betStatus.State == RealtimeBetState.OPPONENT_TURN)
        {
            Status.text = "labelProRTMStatusWaiting".Localize();
        }
        else if (betStatus.State == RealtimeBetState.START_RACE)
        {
            Status.text = "labelProRTMStatusStartRace".Localize();
        }
        else
        {
            Status.text = string.Empty;
        }
    }

    /// <summary>
    /// A gold bank wins over cash. Once the bank holds gold, cash changes are not animated, and an
    /// unchanged amount starts no animation. For example, on the first cash response the bank label
    /// is set to -1 and the counter runs from Max(-1, 0) = 0 up to Bank.Cash. The balance counter
    /// ends at the profile's funds, not at any value in the status.
    /// </summary>
    private void ChangeBankAndBalanceAmount()
    {
        if (betStatus.Bank.Gold > 0 && prevBank.Gold != betStatus.Bank.Gold)
        {
            Bank.SetGold(prevBank.Gold);
            BankNumbersIncreasing.Init(
                Mathf.Max(prevBank.Gold, 0), 
                betStatus.Bank.Gold, 
                CurrencyType.GOLD);
            BankNumbersIncreasing.Play();
            prevBank.Gold = betStatus.Bank.Gold;

            Balance.SetGold(prevBalance.Gold);
            BalanceNumbersIncreasing.Init(
                Mathf.Max(prevBalance.Gold, 0), 
                settings.Profile.PremiumFunds, 
                CurrencyType.GOLD);
            BalanceNumbersIncreasing.Play();
            prevBalance.Gold = settings.Profile.PremiumFunds;
        }
        else if (betStatus.Bank.Gold == 0 && prevBank.Cash != betStatus.Bank.Cash)
        {
            Bank.SetCash(prevBank.Cash);
            BankNumbersIncreasing.Init(
                Mathf.Max(prevBank.Cash, 0), 
                betStatus.Bank.Cash, 
                CurrencyType.CASH);
            BankNumbersIncreasing.Play();
            prevBank.Cash = betStatus.Bank.Cash;

            Balance.SetCash(prevBalance.Cash);
            BalanceNumbersIncreasing.Init(
                Mathf.Max(prevBalance.Cash, 0), 
                settings.Profile.Funds, 
                CurrencyType.CASH);
            BalanceNumbersIncreasing.Play();
            prevBalance.Cash = settings.Profile.Funds;
        }
    }

    /// <summary>
    /// The timer appears only when the bank-and-buttons animation reports completion.
    /// </summary>
    private void ShowBankAndTimer()
    {
        ShowBankAndButtons.Play(() =>
        {
            timerContent.gameObject.SetActive(true);
            timerAnimator.SetTrigger(showTrigger);
        });
    }

    /// <summary>
    /// No polling is scheduled here; the next response comes from a button press or from the
    /// timeout move in Update.
    /// </summary>
    private void OnPlayerTurn()
    {
        timerAnimator.SetBool(isPlayerTurnFlag, true);
        isDefaultButtonPressed = false;

        if (isFirstResponse)
        {
            RaiseGoldBtnLbl.text = RaiseCashBtnLbl.text = "labelProRTBet".Localize();
            isFirstResponse = false;
            ShowBankAndTimer();
        }
        else
        {
            // Each later player turn only rotates the timer, since the bank and timer are already
            // shown.
            timerAnimator.SetTrigger(rotateTrigger);
        }

        UpdateButtonsState();
    }

    /// <summary>
    /// Buttons stay disabled during the opponent's turn, and each response schedules the next
    /// STATUS poll, which forms the polling loop.
    /// </summary>
    private void OnOpponentTurn()
    {
        timerAnimator.SetBool(isPlayerTurnFlag, false);

        SetButtonsInteractable(false);

        RaiseGoldBtnLbl.text = RaiseCashBtnLbl.text = "labelProRTButton_3".Localize();
        
        if (isFirstResponse)
        {
            isFirstResponse = false;

            ShowBankAndTimer();
        }
        else if (!prevStateIsOpponentTurn)
        {
            timerAnimator.SetTrigger(rotateTrigger);
        }

        StartCoroutine(SendStatusRequestWithDelay());
    }

    private void SetButtonsInteractable(bool interactable)
    {
        FoldBtn.interactable = interactable;
        RaiseCashBtn.interactable = interactable;
        RaiseGoldBtn.interactable = interactable;
        RaceBtn.interactable = interactable;
        CallAndRaceBtn.interactable = interactable;
    }

    /// <summary>
    /// First enables every button, then narrows the set by status. When a call price exists, Call
    /// &amp; Race replaces Race and Fold is enabled; otherwise Race shows and Fold is disabled.
    /// Each raise button is visible only when its state field is set, and clickable only when that
    /// state is RAISE_POSSIBLE.
    /// </summary>
    private void UpdateButtonsState()
    {
        SetButtonsInteractable(true);

        if (betStatus.BetCall != null)
        {
            CallAndRaceBtn.gameObject.SetActive(true);
            CallPrice.ParseBet(betStatus.BetCall);
            RaceBtn.gameObject.SetActive(false);
            FoldBtn.interactable = true;
        }
        else
        {
            CallAndRaceBtn.gameObject.SetActive(false);
            RaceBtn.gameObject.SetActive(true);
            FoldBtn.interactable = false;
        }

        RaiseCashBtn.gameObject.SetActive(betStatus.__isset.betRaiseStateCash);
        RaiseCashBtn.interactable = betStatus.BetRaiseStateCash == RealtimeBetRaiseState.RAISE_POSSIBLE;

        RaiseGoldBtn.gameObject.SetActive(betStatus.__isset.betRaiseStateGold);
        RaiseGoldBtn.interactable = betStatus.BetRaiseStateGold == RealtimeBetRaiseState.RAISE_POSSIBLE;

        // Fold stays visible unless both raise state fields are set.
        FoldBtn.gameObject.SetActive(!betStatus.__isset.betRaiseStateCash || !betStatus.__isset.betRaiseStateGold);

        RaiseCashPrice.SetCash(betStatus.BetRaise.Cash);
        RaiseGoldPrice.SetGold(betStatus.BetRaise.Gold);
    }

    /// <summary>
    /// Remaining time is Timeout minus the server timestamp, so both must use the same unit. For
    /// example, Timeout 1000, timestamp 990 and TimeoutDuration 20 give 10, so the fill is 0.5 and
    /// the text reads "10".
    /// </summary>
    private void Update()
    {
        if (betStatus == null)
        {
            return;
        }

        var time = (int) betStatus.Timeout - settings.CurrentServerTimestamp;
        // This also fires during the opponent's turn, where PressDefaultButton returns at once;
        // the flag then stays set until OnPlayerTurn clears it.
        if (time < 0 && !isDefaultButtonPressed)
        {
            // The flag is set before the call, so the default move is tried at most once per
            // player turn, even if PressDefaultButton returns early.
            isDefaultButtonPressed = true;
            PressDefaultButton();
        }

        // The value is clamped only after the timeout check, so the display never goes below zero.
        time = Mathf.Max(time, 0);

        TimerCircle.fillAmount = (float) time / betStatus.TimeoutDuration;
        Timer.text = time.ToString();
    }

    /// <summary>
    /// A call that is free (no call, or 0 cash and 0 gold) is made by racing with CALL. Otherwise
    /// the player folds directly with a FOLD request, without the confirmation popup. If input is
    /// disabled nothing happens, and because the flag is already set there is no retry this turn.
    /// </summary>
    private void PressDefaultButton()
    {
        if (!uiManager.IsInputEnabled || !IsPlayerTurn)
        {
            return;
        }

        if (betStatus.BetCall == null || (betStatus.BetCall.Cash == 0 && betStatus.BetCall.Gold == 0))
        {
            OnRaceBtn();
        }
        else
        {
            Fold();
        }
    }

    /// <summary>
    /// START_RACE schedules no poll. The timer hides, and after a fixed 2 seconds and the load
    /// animation, OnLoadRace is raised.
    /// </summary>
    private IEnumerator LoadRaceWithDelay()
    {
        SetButtonsInteractable(false);
        timerAnimator.SetTrigger(hideTrigger);

        yield return new WaitForSeconds(2f);

        LoadRaceAnim.Play(() =>
        {
            OnLoadRace.Fire();
        });
    }

    /// <summary>
    /// Reached from the result popup; listeners hear OnRematch only after the rematch animation
    /// completes.
    /// </summary>
    private void Rematch()
    {
        RematchAnim.Play(() =>
        {
            timerAnimator.SetTrigger(hideTrigger);
            OnRematch.Fire();
        });
    }

    /// <summary>
    /// The flag is set before the request so the folded response it produces skips
    /// ShowBetResultPopup.
    /// </summary>
    private void OnConfirmFold()
    {
        isFoldConfirmed = true;
        Fold();
    }

    /// <summary>
    /// Shows again the timer that ShowBetResultPopup hid.
    /// </summary>
    private void OnResume()
    {
        timerContent.SetActive(true);
    }

    /// <summary>
    /// Used for folded states and for the Fold button. It hides the timer while the popup is open.
    /// </summary>
    private void ShowBetResultPopup()
    {
        if (isFoldConfirmed)
        {
            return;
        }

        timerContent.SetActive(false);
        BetResultController.gameObject.SetActive(true);
        BetResultController.Show(betStatus);
    }

    /// <summary>
    /// Sends the same CALL request as OnCallAndRaceBtn.
    /// </summary>
    public void OnRaceBtn()
    {
        realtimeGameManager.SendBetRequest(
            RealtimeBetRequestType.CALL,
            token,
            OnBetCallback);
    }

    /// <summary>
    /// Sends nothing itself. A fold request goes out only if the popup raises OnConfirmFold, which
    /// calls Fold.
    /// </summary>
    public void OnFoldBtn()
    {
        ShowBetResultPopup();
    }

    private void Fold()
    {
        realtimeGameManager.SendBetRequest(
            RealtimeBetRequestType.FOLD,
            token,
            OnBetCallback);
    }

    /// <summary>
    /// Handler for taps on a disabled Fold button: shows a ticker only during the player's turn.
    /// </summary>
    public void OnFoldLockedBtn()
    {
        if (!FoldBtn.interactable && IsPlayerTurn)
        {
            tickersManager.ShowMessage("labelProRTNoLeaveFrsTicker");
        }
    }

    public void OnRaiseCashBtn()
    {
        realtimeGameManager.SendBetRequest(
            RealtimeBetRequestType.RAISE_CASH,
            token,
            OnBetCallback);
    }

    public void OnRaiseGoldBtn()
    {
        realtimeGameManager.SendBetRequest(
            RealtimeBetRequestType.RAISE_GOLD,
            token,
            OnBetCallback);
    }

    /// <summary>
    /// The message depends on who lacks money. OPPONENT_HAS_NO_MONEY picks the first key; any other
    /// locked state picks the second.
    /// </summary>
    public void OnRaiseCashLockedBtn()
    {
        if (!RaiseCashBtn.interactable && IsPlayerTurn)
        {
            var messageKey = betStatus.BetRaiseStateCash == RealtimeBetRaiseState.OPPONENT_HAS_NO_MONEY
                ? "labelProRtmWarnNoMoney4Rise"
                : "labelProRTMrnomoneyriseTicker";

            tickersManager.ShowMessage(messageKey);
        }


    }

    /// <summary>
    /// Same rule as the cash version, applied to the gold raise state.
    /// </summary>
    public void OnRaiseGoldLockedBtn()
    {
        if (!RaiseGoldBtn.interactable && IsPlayerTurn)
        {
            var messageKey = betStatus.BetRaiseStateGold == RealtimeBetRaiseState.OPPONENT_HAS_NO_MONEY
                ? "labelProRtmWarnNoMoney4Rise"
                : "labelProRTMrnomoneyriseTicker";

            tickersManager.ShowMessage(messageKey);
        }
    }

    /// <summary>
    /// Sends a CALL request; the server's response then decides whether the race starts.
    /// </summary>
    public void OnCallAndRaceBtn()
    {
        realtimeGameManager.SendBetRequest(
            RealtimeBetRequestType.CALL,
            token,
            OnBetCallback);
    }
}
