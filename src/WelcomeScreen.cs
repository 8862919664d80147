/*
 * Runs the welcome screen, where the player chooses to create a player, sign in or log in with a
 * social account. OnStart aims the garage camera and shows each social login button only if that
 * login is available. It shows the online count and the full top panel only when settings.Profile
 * exists, then shows a car before hiding the loading view. Each login action first shows the
 * loading view, and the login call runs from that view's callback. A successful login ends in
 * OnLoggedIn, which loads the current scene. The Facebook path sets OnPauseDisabled, and
 * CheckState uses that flag after a resume to clear a loading view left open.
 */
using System;
using System.Collections;
using System.Linq;
using EVTELIX;
using EVTELIX.Network;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class WelcomeScreen : PlanimatedScreen
{
    [Inject] private LoginManager loginManager;
    [Inject] private GameCenterManager gcManager;
    [Inject] private OfflineTestCarManager testCarManager;
    [Inject] private EnvironmentManager environmentManager;
    [Inject] private HuaweiLoginHelper huaweiLoginHelper;
    [Inject] private GooglePlusLoginHelper googlePlusLoginHelper;
    [Inject] private ApplicationEventDispatcher applicationEventDispatcher;
    [Inject] private EVTELIX.Network.Client client;
    [Inject] private CarFactory carFactory;
    [Inject] private SystemTools systemTools;
    [Inject] private OfflineCarFactory offlineCarFactory;

    [SerializeField] private OfflineTestCarManager.TestPlayerCar tutorialCar;
    [SerializeField] private Text playersOnlineLabel;
    [SerializeField] private GameObject facebookButton;
    [SerializeField] private GameObject googleButton;
    [SerializeField] private GameObject huaweiButton;

    private static Action<ProfileScreen> dci;

    /// <summary>
    /// Camera targets handed to the garage camera mover in OnStart; InstantDesired snaps to them
    /// only when no car is being shown yet.
    /// </summary>
    [SerializeField] private Vector2 cameraFovCenter = new Vector2(0.31f, 0.5f);
    [SerializeField] private float fov = 50;
    [SerializeField] private float cameraDistance = 6;
    [SerializeField] private float cameraPolarAngle = 6;

    protected override void OnStart()
    {
        base.OnStart();

        var garageEnvironment = environmentManager.GetGarageEnvironment<GarageEnvironment>();
        
        garageEnvironment.cameraMover.SetDesired(cameraDistance, cameraPolarAngle, fov, cameraFovCenter);

        facebookButton.SetActive(systemTools.IsFBEnabled);
        googleButton.SetActive(googlePlusLoginHelper.IsGooglePlayAvailable());
        huaweiButton.SetActive(huaweiLoginHelper.IsHMSLoginAvaliable);

        // With no profile, the whole parent of the online label is hidden, not just the text.
        if (settings.Profile != null)
        {
            playersOnlineLabel.text = settings.UsersOnline.ToString("0");
        }
        else
        {
            playersOnlineLabel.transform.parent.gameObject.SetActive(false);
        }

        // A rejected privacy policy overrides this and hides the top panel even when a profile
        // exists.
        topPanelType = settings.Profile != null ? TopPanel.TopPanelType.Full : TopPanel.TopPanelType.None;

        if (loginManager.PrivacyPolicyRejected)
        {
            topPanelType = TopPanel.TopPanelType.None;
        }
        
        // Called after topPanelType has its final value, so the panel is built from it.
        uiManager.TopPanel.UpdatePanel(this);

        // If a car is already shown, the camera moves to its new target, and loading hides at
        // once. Otherwise the camera snaps and loading hides only from the show callback, once the
        // car is displayed.
        if (garageEnvironment.CurrentCar == null)
        {
            garageEnvironment.cameraMover.InstantDesired();
            
            // Display test car or current player car
            if (settings.Profile == null || settings.Profile.PlayerCars.CurrentCar == null)
            {
                garageEnvironment.ShowOfflineCar(testCarManager.CreateTutorialCar(tutorialCar), () => uiManager.Loading.Hide());
            }
            else
            {
                garageEnvironment.ShowPlayerCar(settings.Profile.PlayerCars.CurrentCar, () => uiManager.Loading.Hide());
            }
        }
        else
        {
            uiManager.Loading.Hide();
        }
    }
    
    public override void OnBackPressed()
    {
        // Without a profile, Back does nothing.
        if (settings.Profile == null)
        {
            return;
        }
        
        // A valid session goes to the Lobby profile screen; otherwise the active profile logs in
        // again.
        if (client.IsSessionValid(settings.Profile.Id))
        {
            uiManager.LoadScene<ProfileScreen>(SceneName.Lobby, screen => screen.Init(ProfileScreen.StartingTab.ProfileEditSwitch)); // TO LOBBY
        }
        else
        {
            loginManager.LoginActiveProfile();
        }
    }

    public void NewPlayer()
    {
        // If the profile is linked to Game Center and Game Center is signed in, the player first
        // confirms whether to register a new player or keep playing as the current one.
        if (settings.Profile != null && settings.Profile.IsConnectedToGameCenter && gcManager.IsAuthenticated)
        {
            ChangeCurrentUserPopup(
                settings.Profile.Username, 
                ((CarClassLevel)settings.Profile.License).ToString(),
                "buttonLabelNewPlayer",
                
                onLoginUser: () => uiManager.Loading.ShowLoadingTips(OnNewPlayerLoadingViewShown),
                
                onStayExistingUser: () =>
                {
                    loginManager.LoginActiveProfile();
                });
        }
        else
        {
            uiManager.Loading.ShowLoadingTips(OnNewPlayerLoadingViewShown);
        }
    }

    private void OnNewPlayerLoadingViewShown()
    {
        // Runs once the loading view is shown. With a profile, or with neither a profile nor Game
        // Center sign-in, it registers through the login manager. With Game Center signed in and
        // no profile, it registers through Game Center.
        if (settings != null && settings.Profile != null) // Player is logged on
        {
            loginManager.RegisterPlayerAndLogin();
        }
        else if (gcManager.IsAuthenticated)
        {
            gcManager.RegisterNewPlayer();
        }
        else
        {
            loginManager.RegisterPlayerAndLogin();
        }
    }

    public void LoginExistingAccount()
    {
        CloseScreen(() => uiManager.Open<SignInScreen>());
    }

    /// <summary>
    /// `login` receives a success and a failure callback. OnPauseDisabled stays true until one of
    /// them clears it. If the app resumes while it is still true, CheckState hides the loading
    /// view.
    /// </summary>
    private void LoginToSocial(Action<Action<bool>, Action> login)
    {
        applicationEventDispatcher.OnPauseDisabled = true;
        uiManager.Loading.ShowLoadingTips(() => login(OnLoggedIn, OnFacebookLoginFailure));
    }

    private void ChangeCurrentUserPopup(string currentPlayerName, string currentLicense, string loginMethodKey, Action onLoginUser, Action onStayExistingUser)
    {
        var question = LocalizationExtensions.Localize("labelGCChangeOrLoad", currentPlayerName, currentLicense, LocalizationExtensions.Localize(loginMethodKey));
        var playAsCurrentPlayer = LocalizationExtensions.Localize("buttonPlayAs1", currentPlayerName);
        var loadUserFromLoginMethod = LocalizationExtensions.Localize("buttonLoad1", LocalizationExtensions.Localize(loginMethodKey));

        // The first button loads the account from the login method and runs onLoginUser; the
        // second keeps the current player and runs onStayExistingUser.
        uiManager.Alert.Confirm(question, loadUserFromLoginMethod, onLoginUser, playAsCurrentPlayer, onStayExistingUser);
    }

    public void LoginFacebook()
    {
        LoginToSocial(loginManager.LoginFacebook);
    }

    private void OnFacebookLoginFailure()
    {
        applicationEventDispatcher.OnPauseDisabled = false;
        uiManager.Loading.Hide();
    }

    public void LoginGooglePlus()
    {
        // Google and Huawei logins do not set OnPauseDisabled; a failure just hides the loading
        // view.
        uiManager.Loading.ShowLoadingTips(() => loginManager.LoginGoogle(OnLoggedIn, () => uiManager.Loading.Hide()));
    }

    public void LoginHuaweiId()
    {
        uiManager.Loading.ShowLoadingTips(() => loginManager.LoginHuaweiId(OnLoggedIn, () => uiManager.Loading.Hide()));
    }

    private void OnLoggedIn(bool newProfile)
    {
        applicationEventDispatcher.OnPauseDisabled = false;
        loginManager.LoadCurrentScene();
    }

    private void ConnectToGameCenter(bool newProfile)
    {
        // Connects to Game Center only when it is signed in and the profile list is non-null but
        // empty. In every case it goes on to OnLoggedIn.
        if (gcManager.IsAuthenticated && settings.Profiles != null && !settings.Profiles.Any())
        {
            gcManager.Connect(unused => OnLoggedIn(newProfile));
        }
        else
        {
            OnLoggedIn(newProfile);
        }
    }

    public void StartGame()
    {
        uiManager.LoadScene(SceneName.Lobby); // TO LOBBY
    }

    /// <summary>
    /// Unity calls this with false when the app resumes.
    /// </summary>
    private void OnApplicationPause(bool pause)
    {
        if (!pause)
        {
            StartCoroutine(CheckState());
        }
    }

    private IEnumerator CheckState()
    {
        // Gives a login callback that arrives after the resume one second to clear the flag first.
        yield return new WaitForSeconds(1);
        
        if (applicationEventDispatcher.OnPauseDisabled)
        {
            applicationEventDispatcher.OnPauseDisabled = false;
            uiManager.Loading.Hide();
        }
    }
}
