/*
 * Runs the player's own short profile card: it fills the child ShortProfileInfo panel, keeps the
 * hide/open profile button and its price in step with settings, and shows the Google Play Games,
 * Game Center and Facebook buttons. Hiding or showing the profile asks for confirmation, checks
 * premium funds against the price, and relabels the button once ShortProfileManager reports back.
 * A screenshot closes the ticker and locks input, captures only the card's screen area, shares it
 * to Facebook, then unlocks. Play Games login goes through one flag that blocks repeat logins
 * until the result callback clears it, and that result also saves the autoconnect option.
 */
using System.Collections;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

public class ProfileShortController : NguiScreenController
{
    [SerializeField] GameObject gpgsGameObject;
    [SerializeField] GameObject gpgsLoginGameObject;
    [SerializeField] GameObject gpgsAchievementsGameObject;
    [SerializeField] GameObject gameCenterAchievementsGameObject;
    [SerializeField] GameObject facebookButtonGameObject;
    [SerializeField] UILabel hideProfileLabel;
    [SerializeField] UILabel hideProfilePriceLabel;
    [SerializeField] NguiLayouts.NguiLayoutFillHorizontal buttonsLayout;

    [Inject] private ShortProfileManager shortProfileManager;
    [Inject] private AchievementsManager achievManager;
    [Inject] private GameCenterManager gcManager;
    [Inject] FacebookClient facebookClient;
    [Inject] ScreenshotRenderer screenshotRenderer;
    [Inject] TickersManager tickersManager;
    [Inject] private ApplicationEventDispatcher eventDispatcher;

    /// <summary>
    /// Set when a Play Games login starts and cleared only in RefreshGPGSButtonLock; while it is
    /// set, new logins and opening the achievements UI are ignored.
    /// </summary>
    private bool gpgsLogging;
    private ShortProfileInfo shortProfileInfo;

    bool gpgsPossible;
    bool gpgsActive;
    bool gameCenterActive;
    bool facebookEnabled;

    /// <summary>
    /// Each of these properties stores its flag and shows or hides its button objects, so assign
    /// through the property and not the backing field, or the UI falls out of step.
    /// </summary>
    bool GPGSPossible {
        get{ return gpgsPossible;}
        set{ 
            gpgsPossible = value;
            gpgsGameObject.SetActive(GPGSPossible);
        }
    }

    /// <summary>
    /// Shows either the login button or the achievements button, never both at once.
    /// </summary>
    bool GPGSActive {
        get{ return gpgsActive;}
        set{ 
            gpgsActive = value;
            gpgsLoginGameObject.SetActive(!GPGSActive);
            gpgsAchievementsGameObject.SetActive(GPGSActive);
        }
    }

    bool GameCenterActive {
        get{ return gameCenterActive;}
        set{ 
            gameCenterActive = value;
            gameCenterAchievementsGameObject.SetActive(GameCenterActive);
        }
    }

    bool FacebookEnabled {
        get{ return facebookEnabled;}
        set{ 
            facebookEnabled = value;
            facebookButtonGameObject.SetActive(FacebookEnabled);
            // The Facebook button's visibility changes which buttons are in the row, so the layout
            // is rerun after each change.
            buttonsLayout.Execute();
        }
    }

    public void Init(long userId, ShortProfile shortProfile, bool isHiddenProfile, ShortTeam team)
    {
        // Init can run before OnStart, so the panel is looked up here too.
        CheckShortProfileInfo();
        shortProfileInfo.Refresh(userId, shortProfile, isHiddenProfile, team);
    }

    protected override void OnStart()
    {
        base.OnStart();

        CheckShortProfileInfo();
        shortProfileInfo.OkButtonPressed += OnOkButtonPressed;

        hideProfileLabel.text = settings.Profile.IsHidden ? Localization.Get("btnLabelOpenProfile") : Localization.Get("btnLabelHideProfile");
        hideProfilePriceLabel.text = GetCurrentHidePrice().PremiumAmount.ToString();

        // All three flags are set through their setters so each button object starts from a known
        // state; Game Center stays hidden in this method.
        GPGSPossible = false;
        GPGSActive = false;
        GameCenterActive = false;
        
        GPGSPossible = true;
        // With autoconnect on, a login starts and its callback sets GPGSActive; otherwise the
        // button reflects the current authentication as it stands.
        if (Options.IsGooglePlayGameServiceAutoconnect) {
            DoGPGSLogin();
        } else {
            GPGSActive = achievManager.Authenticated;
        }
        FacebookEnabled = system.IsFacebookSharingEnabled();
    }

    protected override void OnShow()
    {
        base.OnShow();

        shortProfileInfo.OnShow(); 
    }

    protected override void OnClose()
    {
        base.OnClose();

        shortProfileInfo.OkButtonPressed -= OnOkButtonPressed;
        shortProfileInfo.OnClose();
    }

    /// <summary>
    /// Both Init and OnStart call this, so whichever runs first finds the child panel and calls
    /// PostConstruct, and the other returns early.
    /// </summary>
    private void CheckShortProfileInfo()
    {
        if (shortProfileInfo != null)
        {
            return;
        }

        shortProfileInfo = GetComponentInChildren<ShortProfileInfo>();
        shortProfileInfo.PostConstruct();
    }

    public void TakeScreenShot()
    {
        if (uiManager.Ticker.isActiveAndEnabled) {
            uiManager.Ticker.CloseImmidiate ();
        }

        // The lock is handed on to the finish callback, which is the only place it is released.
        var inputLock = uiManager.LockInput();
        var profileInfo = transform.Find("ShortProfileInfo").gameObject;
        // Only the ShortProfileInfo child's area is captured, not the whole screen.
        var bounds = NGUIObjectToRect(profileInfo, uiManager.Camera);

        screenshotRenderer.MakeScreenshot(uiManager.Camera, 
                                          bounds, 
                                          OnScreenshotPrepare, 
                                          (screenshot) => { OnScreenshotFinish(screenshot, inputLock); });
    }

    private void OnScreenshotPrepare()
    {
        shortProfileInfo.PrepareScreenshot = true;
    }

    /// <summary>
    /// Clears the screenshot flag, starts the Facebook share with a ticker on success and no
    /// failure handler, and unlocks input without waiting for the share to end.
    /// </summary>
    private void OnScreenshotFinish(byte[] screenshot, UIManager.InputLock inputLock)
    {
        shortProfileInfo.PrepareScreenshot = false;

        facebookClient.ShareImage(screenshot, 
                              () => 
                                {
                                tickersManager.ShowMessage("labelFBSuccess");
                                },
                              null);

        inputLock.Unlock();
    }

    /// <summary>
    /// Projects the widgets' world bounds to screen pixels; for example screen points min (100,
    /// 200) and max (400, 500) give Rect(100, 200, 300, 300).
    /// </summary>
    static private Rect NGUIObjectToRect(GameObject go, Camera camera)
    {
        Bounds bound = NGUIMath.CalculateAbsoluteWidgetBounds(go.transform);
        var min = camera.WorldToScreenPoint(bound.min);
        var max = camera.WorldToScreenPoint(bound.max);
        return new Rect(min.x, min.y, max.x - min.x, max.y - min.y);
    }

    public void ChangeProfileVisibility()
    {
        // The confirm text depends on whether the profile is hidden now; agreeing runs
        // ToggleProfileVisibility.
        string text = settings.Profile.IsHidden ? "labelUnHideProfileTxt" : "labelHideProfileTxt";
        uiManager.Alert.Confirm(text, "labelIAgree", ToggleProfileVisibility, "buttonLabelCancel", null);
    }

    private void ToggleProfileVisibility()
    {
        // A hidden profile uses the unhide price, a visible one the hide price, the same choice as
        // GetCurrentHidePrice.
        Price currentPrice = settings.GetPrice(settings.Profile.IsHidden ? network_commonConstants.UNHIDE_PROFILE_PRICE_ID : network_commonConstants.HIDE_PROFILE_PRICE_ID);
        // Only a price strictly above the funds is refused: price 50 with funds 30 opens the
        // not-enough-premium screen, while funds of exactly 50 go ahead.
        if (currentPrice.PremiumAmount > settings.Profile.PremiumFunds)
        {
            uiManager.Open<NotEnoughPremiumController>(null, false);
        }
        else
        {
            // Asks for the opposite of the current state; the callback reads
            // settings.Profile.IsHidden afresh to set the label, the price and the panel.
            shortProfileManager.SetProfileVisibility(!settings.Profile.IsHidden, currentPrice, () =>
                {
                    hideProfileLabel.text = settings.Profile.IsHidden ? Localization.Get("btnLabelOpenProfile") : Localization.Get("btnLabelHideProfile");
                    hideProfilePriceLabel.text = GetCurrentHidePrice().PremiumAmount.ToString();
                    shortProfileInfo.IsProfileHidden = settings.Profile.IsHidden;
                });
        }
    }

    Price GetCurrentHidePrice() {
        return settings.GetPrice(settings.Profile.IsHidden ? network_commonConstants.UNHIDE_PROFILE_PRICE_ID : network_commonConstants.HIDE_PROFILE_PRICE_ID);
    }

    /// <summary>
    /// Back (and the card's OK) returns to the screen under the card in the window history, the
    /// garage it was opened from.
    /// </summary>
    public override void OnBackPressed()
    {
        // A null pop falls back to the garage main screen type.
        System.Type previous = WindowHistory.Pop() ?? typeof(VMGarageMain);
        CloseScreen(() => uiManager.OpenViewOrScreen(previous));
    }

    public void ChangeProfile() {
        // The card closes before the profile selection screen opens.
        CloseScreen(() => uiManager.Open<ProfileSelectController>(null, false));
    }

    public void GPGSLogin()
    {
        DoGPGSLogin();
    }

    private void DoGPGSLogin()
    {
        if (gpgsLogging) {
            return;
        }
        gpgsLogging = true;

        var gpgs = achievManager as GoogleAchievements;
        gpgs.Activate(RefreshGPGSButtonLock);
    }

    /// <summary>
    /// Platform data is loaded and achievements synced only on a change from logged out to logged
    /// in; a failed login also turns autoconnect off.
    /// </summary>
    private void RefreshGPGSButtonLock(bool loggedIn)
    {
        if (loggedIn && !GPGSActive) 
        {
            achievManager.LoadPlatfromAndCache(() => 
                { 
                    achievManager.SyncAchievs(null); 
                });
        }

        Options.IsGooglePlayGameServiceAutoconnect = loggedIn;
        GPGSActive = loggedIn;
        gpgsLogging = false;
    }

    public void ShowGPGSAchievements()
    {
        if (gpgsLogging) 
        {
            return;
        }

        // The resume handler is added before the external achievements UI opens, so the sign-in
        // state can be checked again on return.
        eventDispatcher.OnResume += OnResumeAfterPlayGamesAchievementsUI;
        achievManager.ShowAchievementsUi();
    }

    private void OnResumeAfterPlayGamesAchievementsUI()
    {
        // Removed at once so the check runs a single time for each opening of the UI.
        eventDispatcher.OnResume -= OnResumeAfterPlayGamesAchievementsUI;
        StartCoroutine(CheckLogoutRoutine());
    }

    IEnumerator CheckLogoutRoutine()
    {
        // Reads the authentication state two frames after resume, not in the resume callback
        // itself.
        yield return null;
        yield return null;

        GPGSActive = UnityEngine.Social.localUser.authenticated;
    }

    /// <summary>
    /// When not yet authenticated, authenticates, loads the platform cache, then shows the
    /// achievements; a failed authentication shows nothing.
    /// </summary>
    public void GameCenterButton()
    {
        if (gcManager.IsAuthenticated) {
            achievManager.ShowAchievementsUi();
        } else {
            gcManager.AuthenticateAndConnect((res) => {
                if(res)
                {
                    achievManager.LoadPlatfromAndCache(() => {
                        achievManager.ShowAchievementsUi();
                    });
                }
            });
        }
    }

    private void OnOkButtonPressed()
    {
        // OK on the card does the same as Back.
        OnBackPressed();
    }
}
