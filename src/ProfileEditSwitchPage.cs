/*
 * Runs the profile settings page. It shows the active profile's name, email state, password mask,
 * newsletter toggle and the social-account connect rows, plus a snap list of the other stored
 * profiles. Button handlers open ProfileEditPopupScreen in the matching mode and refresh the view
 * when it closes, switch or remove profiles, or connect and disconnect Facebook, Google and Game
 * Center behind a loading overlay. UpdateView reads settings.Profile and redraws every section; it
 * runs on enable and whenever the app resumes.
 */
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using N2O.Util;
using UnityEngine;
using UnityEngine.UI;
using Profile = EVTELIX.Profile;

public class ProfileEditSwitchPage : MonoBehaviour
{
    [Inject] private Settings settings;
    [Inject] private SystemTools systemTools;
    [Inject] private UIManager uiManager;
    [Inject] private PlayerManager playerManager;
    [Inject] private GameEventManager gameEventManager;
    [Inject] private GameCenterManager gameCenterManager;
    [Inject] private GooglePlusLoginHelper googlePlusLoginHelper;
    [Inject] private LoginManager loginManager;

    [SerializeField] private Text nameText;
    [SerializeField] private Text emailText;
    [SerializeField] private Button emailEditButton;
    [SerializeField] private GameObject emailEditIconRoot;
    [SerializeField] private GameObject emailConfirmedRoot;
    [SerializeField] private GameObject emailNotConfirmedRoot;
    [SerializeField] private Text passwordText;

    [SerializeField] private GameObject subscribeNewsletterRoot;
    [SerializeField] private Toggle subscribeNewsletterToggle;

    [SerializeField] private GameObject facebookLoginRoot;
    [SerializeField] private Text facebookLoginText;

    [SerializeField] private GameObject googleLoginRoot;
    [SerializeField] private Text googleLoginText;

    [SerializeField] private GameObject gameCenterLoginRoot;
    [SerializeField] private Text gameCenterLoginText;

    [SerializeField] private GameObject profileItemGameObject;
    [SerializeField] private GameObject profileAddItemGameObject;
    [SerializeField] private SnapList profilesSnapList;

    public void OnEditNamePressed()
    {
        var popup = uiManager.Open<ProfileEditPopupScreen>();
        popup.Init(ProfileEditPopupScreen.PopupMode.EditName);
        // Refreshing on close shows the new name after a successful update.
        popup.OnClosed += UpdateView;
    }

    public void OnEditEmailPressed()
    {
        // A confirmed email can no longer be edited. This matches the button being disabled in
        // UpdateViewEmail.
        if (settings.Profile.EmailConfirmed)
            return;

        var popup = uiManager.Open<ProfileEditPopupScreen>();
        popup.Init(ProfileEditPopupScreen.PopupMode.EditEmail);
        popup.OnClosed += UpdateView;
    }

    public void OnEditPasswordPressed()
    {
        var popup = uiManager.Open<ProfileEditPopupScreen>();
        popup.Init(ProfileEditPopupScreen.PopupMode.EditPassword);
        popup.OnClosed += UpdateView;
    }

    public void OnRestorePasswordPressed()
    {
        var popup = uiManager.Open<ProfileEditPopupScreen>();
        // No close handler is added here, unlike the other edit modes.
        popup.Init(ProfileEditPopupScreen.PopupMode.RestorePassword);
    }

    public void OnSwitchProfilePressed(ProfileItemController profileItemController)
    {
        // The target profile is looked up before the loading screen starts, and is made active
        // only inside the loading callback.
        var nextProfile = settings.GetProfile(profileItemController.ProfileId);

        uiManager.Loading.ShowLoadingTips(() =>
        {
            // The current session, Facebook login and queued game events are cleared before the
            // profile is swapped, and the new profile is logged in last.
            playerManager.InvalidateActiveSession();
            playerManager.LogoutFromFacebook();
            gameEventManager.ClearEvents();

            settings.Profile = nextProfile;
            loginManager.LoginActiveProfile();
        });
    }

    public void OnRemoveProfilePressed(ProfileItemController profileItemController)
    {
        uiManager.Alert.Confirm("labelProfileRemoveConfirm", "buttonLabelRemove", () =>
        {
            settings.RemoveProfile(profileItemController.ProfileId);
            // The list is rebuilt against the still-active profile, so that profile stays out of
            // the list.
            UpdateViewProfiles(settings.Profile);
        }, "buttonLabelCancel");
    }

    public void OnAddProfilePressed()
    {
        uiManager.LoadScene<WelcomeScreen>(SceneName.Garage);
    }

    public void OnLogInOutFacebookPressed()
    {
        // The profile is captured before the asynchronous call, and the Facebook row is redrawn
        // from that same object once the loading overlay hides.
        var profile = settings.Profile;

        if (profile.IsConnectedToFacebook)
        {
            uiManager.Loading.ShowDefault(() => playerManager.DisconnectFacebook(() =>
            {
                uiManager.Loading.Hide(() => UpdateViewFacebookLogin(profile));
            }));
        }
        else
        {
            uiManager.Loading.ShowDefault(() => playerManager.ConnectFacebook(facebookId =>
            {
                uiManager.Loading.Hide(() => UpdateViewFacebookLogin(profile));
            }));
        }
    }

    public void OnLogInOutGooglePressed()
    {
        var profile = settings.Profile;

        if (profile.IsConnectedToGoogle)
        {
            uiManager.Loading.ShowDefault(() => playerManager.DisconnectGoogle(() =>
            {
                uiManager.Loading.Hide(() => UpdateViewGoogleLogin(profile));
            }));
        }
        else
        {
            uiManager.Loading.ShowDefault(() => playerManager.ConnectGoogle(googleId =>
            {
                uiManager.Loading.Hide(() => UpdateViewGoogleLogin(profile));
            }));
        }
    }

    public void OnLogInOutGameCenterPressed()
    {
        var profile = settings.Profile;

        // If Game Center is not yet authenticated, AuthenticateAndConnect is used in place of a
        // plain connect or disconnect.
        if (gameCenterManager.IsAuthenticated)
        {
            if (profile.IsConnectedToGameCenter)
            {
                uiManager.Loading.ShowDefault(() => gameCenterManager.Disconnect(disconnected =>
                {
                    uiManager.Loading.Hide(() => UpdateViewGameCenterLogin(profile));
                }));
            }
            else
            {
                uiManager.Loading.ShowDefault(() => gameCenterManager.Connect(connected =>
                {
                    uiManager.Loading.Hide(() => UpdateViewGameCenterLogin(profile));
                }));
            }
        }
        else
        {
            uiManager.Loading.ShowDefault(() => gameCenterManager.AuthenticateAndConnect(connected =>
            {
                uiManager.Loading.Hide(() => UpdateViewGameCenterLogin(profile));
            }));
        }
    }

    public void OnSubscribeNewsletterChanged()
    {
        var profile = settings.Profile;

        // When the toggle already equals the stored flag, no request is sent.
        if (settings.Profile.Subscribed == subscribeNewsletterToggle.isOn)
            return;

        playerManager.UpdateProfile(new UpdateProfileRequest
        {
            SubscribedToMarketingBullshit = subscribeNewsletterToggle.isOn
        }, () =>
        {
            // The toggle is redrawn from the profile on both success and failure.
            UpdateViewSubscribeNewsletter(profile);
        }, ex =>
        {
            UpdateViewSubscribeNewsletter(profile);
        });
    }

    public void OnSelected(ProfileItemController profileItemController)
    {
        profilesSnapList.SnapCenter(profileItemController.GetComponent<RectTransform>());
    }

    public void OnDeletePersonalDataPressed()
    {
        uiManager.Open<DeleteDataConfirmScreen>();
    }

    private void Awake()
    {
        DependencyInjector.Inject(this);
    }

    private void Start()
    {
        // Start builds the list of other profiles again, after OnEnable's full refresh has already
        // done so once.
        UpdateViewProfiles(settings.Profile);
    }

    private void OnEnable()
    {
        UpdateView();
    }

    private void OnApplicationPause(bool pause)
    {
        // Only resuming, not pausing, triggers a refresh, so changes made outside the app are
        // picked up.
        if (!pause)
        {
            UpdateView();
        }
    }

    private void UpdateView()
    {
        var profile = settings.Profile;

        UpdateViewName(profile);
        UpdateViewEmail(profile);
        UpdateViewPassword(profile);

        UpdateViewSubscribeNewsletter(profile);
        UpdateViewFacebookLogin(profile);
        UpdateViewGoogleLogin(profile);
        UpdateViewGameCenterLogin(profile);
        UpdateViewProfiles(profile);
    }

    private void UpdateViewName(Profile profile)
    {
        nameText.text = profile.Username;
    }

    private void UpdateViewEmail(Profile profile)
    {
        emailText.text = profile.Email;
        emailEditButton.interactable = !profile.EmailConfirmed;
        emailEditIconRoot.SetActive(!profile.EmailConfirmed);
        emailConfirmedRoot.SetActive(profile.EmailConfirmed);
        // The "not confirmed" marker appears only when an address exists and is unconfirmed; a
        // profile with no email shows neither marker.
        emailNotConfirmedRoot.SetActive(!profile.EmailConfirmed && !string.IsNullOrEmpty(profile.Email));
    }

    private void UpdateViewPassword(Profile profile)
    {
        passwordText.text = profile.PasswordSet ? "******" : string.Empty;
    }

    private void UpdateViewSubscribeNewsletter(Profile profile)
    {
        // The newsletter row appears only for profiles with a confirmed email, and the toggle is
        // set only while the row is active.
        subscribeNewsletterRoot.SetActive(profile.HaveConfirmedEmail);
        if (subscribeNewsletterRoot.activeSelf)
        {
            subscribeNewsletterToggle.isOn = profile.Subscribed;
        }
    }

    private void UpdateViewFacebookLogin(Profile profile)
    {
        facebookLoginRoot.SetActive(systemTools.IsFBEnabled);

        if (facebookLoginRoot.activeSelf)
        {
            facebookLoginText.text = profile.IsConnectedToFacebook ? "facebookDisconnect".Localize() : "facebookConnect".Localize();
        }
    }

    private void UpdateViewGoogleLogin(Profile profile)
    {
        googleLoginRoot.SetActive(googlePlusLoginHelper.IsGooglePlayAvailable());

        if (googleLoginRoot.activeSelf)
        {
            googleLoginText.text = profile.IsConnectedToGoogle ? "googleDisconnect".Localize() : "googleConnect".Localize();
        }
    }

    private void UpdateViewGameCenterLogin(Profile profile)
    {
        gameCenterLoginRoot.SetActive(gameCenterManager.IsAuthenticated);

        if (gameCenterLoginRoot.activeSelf)
        {
            gameCenterLoginText.text = profile.IsConnectedToGameCenter ? "GameCenterDisconnect".Localize() : "GameCenterConnect".Localize();
        }
    }

    private void UpdateViewProfiles(Profile profile)
    {
        // The list is emptied before rebuilding, so repeated calls from Start, UpdateView and
        // removal never duplicate entries.
        profilesSnapList.RemoveContent();

        // The template is deactivated before cloning. Each clone is then activated explicitly, so
        // only the clones show.
        profileItemGameObject.SetActive(false);
        foreach (var p in settings.Profiles)
        {
            // The active profile is skipped by Id, so the list holds only profiles the player can
            // switch to.
            if (p.Id == profile.Id)
                continue;

            var go = Instantiate(profileItemGameObject, profilesSnapList.ContentRoot);
            go.SetActive(true);

            var profileItemController = go.GetComponent<ProfileItemController>();
            profileItemController.Init(p);
        }

        profileAddItemGameObject.SetActive(false);
        // The add-profile item is created after the profile entries, so it is always the last
        // element before alignment.
        Instantiate(profileAddItemGameObject, profilesSnapList.ContentRoot).SetActive(true);

        profilesSnapList.Align();
    }
}
