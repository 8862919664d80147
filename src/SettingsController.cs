/*
 * Binds the settings screen's toggles and popup to the persisted values in Options. Each change
 * handler writes one toggle's value into Options and then calls the matching Update method, which
 * reads Options back into the toggles so the screen always shows what was stored. OnStart runs
 * every Update method once to fill the screen. OnAwake and OnClose add and remove the screen-size
 * handler. OnStart and OnClose add and remove the broadcast handlers, both only while the
 * broadcast manager reports it is not enabled.
 */
using System.Collections;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// Navigation handlers open other screens through uiManager, and the remaining public handlers each
/// react to one control.
/// </summary>
public class SettingsController : NguiScreenController
{
    /// <summary>
    /// Opened in the system browser by PrivacyPolicy.
    /// </summary>
    public static readonly string NN_PRIVACYPOLICY_URL = "http://policy-host.example/policy/";

    [Inject] private SystemTools systemTools;
    [Inject] private ApplicationEventDispatcher applicationEventDispatcher;
    [Inject] private GameEventManager gameEventManager;
    [Inject] private BroadcastManager broadCastManager;

    /// <summary>
    /// Both unit radios are rewritten together by UpdateSettingsUnits, so exactly one of them is on
    /// after any change.
    /// </summary>
    [SerializeField] private UIToggle settingsUnitsImperialRadio;
    [SerializeField] private UIToggle settingsUnitsMetricRadio;

    [SerializeField] private UIToggle settingsAudioMusicCheckbox;
    [SerializeField] private UIToggle settingsAudioSoundCheckbox;

    [SerializeField] private NguiLayouts.NguiLayout settingsExperimentalLayout;
    [SerializeField] private UIToggle settingsExperimentalGyroscopeCheckbox;
    [SerializeField] private UIToggle settingsExperimentalHapticsCheckbox;
    [SerializeField] private UIToggle settingsExperimentalBPAdvancedCheckbox;
    [SerializeField] private UIToggle settingsExperimentalReplayKitCheckbox;

    [SerializeField] private GameObject NotificationsTab;
    [SerializeField] private UIToggle notificationsCrewManagerCheckbox;
    [SerializeField] private UIToggle notificationsCrewPromoterCheckbox;
    [SerializeField] private UIToggle notificationsCrewMechanicCheckbox;
    [SerializeField] private UIToggle notificationsCrewRacerCheckbox;
    [SerializeField] private UIToggle notificationsEventsRCCheckbox;

    [SerializeField] private UIToggle videoGraphicsFPSCheckbox;
    [SerializeField] private UIToggle videoGraphicsPostEffectsCheckbox;

    [SerializeField] private GameObject videoWindowOptionGO;
    [SerializeField] private UIToggle videoWindowFullscreenCheckbox;

    [SerializeField] private GameObject videoAntiAliasingOptionGO;
    [SerializeField] private UIPopupList videoAntiAliasingPopupList;

    [SerializeField] private GameObject controlsTabBtn;

    /// <summary>
    /// Counts calls to OnVideoWindowFullscreenChange so the first one can be skipped; it is never
    /// reset here.
    /// </summary>
    private int openCounter = 0;

    void OnGUI()
    {
        // Redrawn on every GUI pass: the version name and code, in a strip 25 pixels above the
        // bottom edge of the screen.
        GUI.Label(new Rect(20, Screen.height - 25, Screen.width - 20, 50), systemTools.GetVersionName() + ' ' + systemTools.GetVersionCode());
    }

    protected override void OnStart()
    {
        base.OnStart();
        UpdateSettingsUnits();
        UpdateSettingsAudio();
        UpdateSettingsExperimental();
        UpdateNotifications();
        UpdateVideoSettings();
        // The controls tab is hidden by default and shown only when a gamepad is detected at
        // start.
        controlsTabBtn.SetActive(false);
        if (systemTools.IsGamepadPresent ())
        {
            controlsTabBtn.SetActive(true);
        }

        if (!broadCastManager.isEnabled())
        {
            // Refreshing the experimental section when a broadcast starts or fails updates the
            // ReplayKit toggle's visibility, which depends on the broadcasting state.
            broadCastManager.OnBroadcastStarted += UpdateSettingsExperimental;
            broadCastManager.OnBroadcastFailed += UpdateSettingsExperimental;
        }
    }

    protected override void OnAwake()
    {
        applicationEventDispatcher.OnScreenSizeChanged += OnScreenSizeChanged;
    }

    protected override void OnClose()
    {
        // Removes the handler added in OnAwake so a closed screen no longer reacts to resolution
        // changes.
        applicationEventDispatcher.OnScreenSizeChanged -= OnScreenSizeChanged;

        if (!broadCastManager.isEnabled())
        {
            broadCastManager.OnBroadcastStarted -= UpdateSettingsExperimental;
            broadCastManager.OnBroadcastFailed -= UpdateSettingsExperimental;
        }
    }

    public void LegalPage()
    {
        uiManager.Open<LegalPageController>();
    }

    public void Credits()
    {
        uiManager.Open<CreditsController>();
    }

    public void PrivacyPolicy()
    {
        Application.OpenURL(NN_PRIVACYPOLICY_URL);
    }

    public void OnControls()
    {
        uiManager.Open<ControlsHelpController>();
    }

    public void SetLanguage(string languageButtonName)
    {
        // The button name carries a "Button-" prefix that is stripped before parsing, so
        // "Button-X" becomes the enum member X. Enum.Parse throws if the rest is not a member
        // name.
        Options.Language = ((EVTELIX.Network.Thrift.Model.Language) System.Enum.Parse(typeof (EVTELIX.Network.Thrift.Model.Language), languageButtonName.Replace("Button-", string.Empty)));
        Localization.Language = Options.Language;
        applicationEventDispatcher.FireOnLanguageChange();

        // In the lobby the whole scene is reloaded so it picks up the new language; anywhere else
        // only this screen closes.
        if (SceneExtensions.IsLobbyScene())
        {
            uiManager.LoadScene("Lobby");
        } else
        {
            CloseScreen();
        }
    }
    
    public void OnSettingsUnitsImperialChange()
    {
        // Imperial on means metric off, so the stored flag is the inverse of this radio.
        Options.IsMetric = !settingsUnitsImperialRadio.value;
        UpdateSettingsUnits();
    }
    
    public void OnSettingsUnitsMetricChange()
    {
        Options.IsMetric = settingsUnitsMetricRadio.value;
        UpdateSettingsUnits();
    }
    
    private void UpdateSettingsUnits()
    {
        settingsUnitsImperialRadio.value = !Options.IsMetric;
        settingsUnitsMetricRadio.value = Options.IsMetric;
    }
    
    public void OnSettingsAudioMusicChange()
    {
        Options.IsMusicEnabled = settingsAudioMusicCheckbox.value;
        UpdateSettingsAudio();
    }
    
    public void OnSettingsAudioSoundChange()
    {
        Options.IsSoundEnabled = settingsAudioSoundCheckbox.value;
        UpdateSettingsAudio();
    }
    
    private void UpdateSettingsAudio()
    {
        settingsAudioMusicCheckbox.value = Options.IsMusicEnabled;
        settingsAudioSoundCheckbox.value = Options.IsSoundEnabled;
    }

    public void OnSettingsExperimentalGyroscopeChange()
    {
        Options.IsGyroscopeEnabled = settingsExperimentalGyroscopeCheckbox.value;
        // Takes effect on the device gyroscope immediately, not only in the stored option.
        Input.gyro.enabled = settingsExperimentalGyroscopeCheckbox.value;
        UpdateSettingsExperimental();
    }

    public void OnSettingsExperimentalHapticsChange()
    {
        Options.IsHapticsEnabled = settingsExperimentalHapticsCheckbox.value;
        UpdateSettingsExperimental();
    }
    
    public void OnSettingsExperimentalBPAdvancedChange()
    {
        Options.IsBlueprintsAdvancedView = settingsExperimentalBPAdvancedCheckbox.value;
        UpdateSettingsExperimental();
    }

    public void OnSettingsExperimentalReplayKitChange()
    {
        // While a broadcast is running, the change returns without storing the value or refreshing
        // the toggles.
        if (broadCastManager.isBroadcasting()) return;
        Options.IsReplayKitEnable = settingsExperimentalReplayKitCheckbox.value;
        UpdateSettingsExperimental();
    }
    
    private void UpdateSettingsExperimental()
    {
        settingsExperimentalHapticsCheckbox.value = Options.IsHapticsEnabled;
        settingsExperimentalReplayKitCheckbox.value = Options.IsReplayKitEnable;
        settingsExperimentalGyroscopeCheckbox.value = Options.IsGyroscopeEnabled;
        settingsExperimentalBPAdvancedCheckbox.value = Options.IsBlueprintsAdvancedView;

        // Haptics is offered only on iPhone and Android players. On other platforms the toggle is
        // hidden, but its stored value is still written above.
        bool isActive = Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android;
        settingsExperimentalHapticsCheckbox.gameObject.SetActive(isActive);
        
        // ReplayKit is offered only on iPhone, when broadcasting is enabled and no broadcast is
        // running.
        isActive = Application.platform == RuntimePlatform.IPhonePlayer && broadCastManager.isEnabled() && !broadCastManager.isBroadcasting();
        settingsExperimentalReplayKitCheckbox.gameObject.SetActive(isActive);
        // Re-lays out the section because showing or hiding toggles changes its height.
        settingsExperimentalLayout.ForceExecute();
    }
    
    public void DisableAllNotifications()
    {
        // Clears every notification flag at once, and the refresh then unticks the matching
        // toggles.
        Options.DisableAllNotifications();
        UpdateNotifications();
    }

    public void OnNotificationCrewManagerChange()
    {
        Options.SetWarnCrewNotification(CrewSpeciality.MANAGER, notificationsCrewManagerCheckbox.value);
        UpdateNotifications();
    }
    
    public void OnNotificationCrewPromoterChange()
    {
        Options.SetWarnCrewNotification(CrewSpeciality.PROMOTER, notificationsCrewPromoterCheckbox.value);
        UpdateNotifications();
    }
    
    public void OnNotificationCrewMechanicChange()
    {
        Options.SetWarnCrewNotification(CrewSpeciality.MECHANIC, notificationsCrewMechanicCheckbox.value);
        UpdateNotifications();
    }
    
    public void OnNotificationCrewRacerChange()
    {
        Options.SetWarnCrewNotification(CrewSpeciality.RACER, notificationsCrewRacerCheckbox.value);
        UpdateNotifications();
    }
    
    public void OnNotificationEventsRCChange()
    {
        Options.WarnRCEventNotification = notificationsEventsRCCheckbox.value;
        UpdateNotifications();
    }
    
    private void UpdateNotifications()
    {
        notificationsCrewManagerCheckbox.value = Options.GetWarnCrewNotification(CrewSpeciality.MANAGER);
        notificationsCrewPromoterCheckbox.value = Options.GetWarnCrewNotification(CrewSpeciality.PROMOTER);
        notificationsCrewMechanicCheckbox.value = Options.GetWarnCrewNotification(CrewSpeciality.MECHANIC);
        notificationsCrewRacerCheckbox.value = Options.GetWarnCrewNotification(CrewSpeciality.RACER);
        notificationsEventsRCCheckbox.value = Options.WarnRCEventNotification;
    }
    
    private void UpdateVideoSettings()
    {
        videoGraphicsFPSCheckbox.value = Options.FramerateIsLimited;
        videoGraphicsPostEffectsCheckbox.value = Options.PostEffectsEnabled;

        // The window and anti-aliasing rows are always hidden by this refresh, so their handlers
        // can run only if those rows are shown by other means.
        videoWindowOptionGO.SetActive(false);
        videoAntiAliasingOptionGO.SetActive(false);
    }

    public void OnScreenSizeChanged()
    {
        // Records the actual fullscreen state after any resize, whatever caused it.
        var isFullScreen = Screen.fullScreen;
        Options.IsFullscreen = isFullScreen;
        // The toggles are refreshed only while a settings screen is registered with uiManager.
        if (uiManager.GetScreen<SettingsController>() != null)
        {
            UpdateVideoSettings();
        }
    }

    public void OnVideoGraphicsFPSChange()
    {
        Options.FramerateIsLimited = videoGraphicsFPSCheckbox.value;
        UpdateVideoSettings();
    }

    public void OnVideoGraphicsPostEffectsChange()
    {
        Options.PostEffectsEnabled = videoGraphicsPostEffectsCheckbox.value;
        if (videoGraphicsPostEffectsCheckbox.value)
        {
		    // A global shader keyword, so the change reaches every shader that checks
		    // POST_EFFECTS_ON without touching materials.
		    Shader.EnableKeyword("POST_EFFECTS_ON");
	    }
        else
        {
		    Shader.DisableKeyword("POST_EFFECTS_ON");
	    }
        UpdateVideoSettings();
    }
    
    public void OnVideoWindowFullscreenChange()
    {
        // The first call only raises the counter to 1 and returns; every later call starts the
        // resolution change.
        if (openCounter == 0)
        {
            openCounter++;
            return;
        }
        
        StartCoroutine(ChangeScreenResolution());
    }
    
    private IEnumerator ChangeScreenResolution()
    {
        // Captured before leaving fullscreen, so the fullscreen size can be restored afterwards.
        Resolution r = Screen.currentResolution;
        Screen.fullScreen = false;
        Options.IsFullscreen = videoWindowFullscreenCheckbox.value;
        UpdateVideoSettings();
        // Waits two ends of frame so the switch to windowed mode is processed before fullscreen is
        // set again.
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        
        if (videoWindowFullscreenCheckbox.value)
        {
            // Returns to fullscreen at the captured size only when the checkbox is on; otherwise
            // the window stays windowed.
            Screen.SetResolution(r.width, r.height, true);
            yield return new WaitForEndOfFrame();
        }
    }
    
    public void OnVideoAntiAliasingChange()
    {
        // Matches the popup's displayed text against localized labels, so the popup must use the
        // same localization keys. The quality index does not follow the anti-aliasing order:
        // disabled gives 0, 4x gives 1, 2x gives 2 and 8x gives 3. A value matching none of them
        // leaves the quality level unchanged.
        if (videoAntiAliasingPopupList.value == "labelAADisabled".Localize())
        {
            SetQualityLevel(0);
        }
        else if (videoAntiAliasingPopupList.value == "labelAA2x".Localize())
        {
            SetQualityLevel(2);
        }
        else if (videoAntiAliasingPopupList.value == "labelAA4x".Localize())
        {
            SetQualityLevel(1);
        }
        else if (videoAntiAliasingPopupList.value == "labelAA8x".Localize())
        {
            SetQualityLevel(3);
        }
        
        UpdateVideoSettings();
    }

    private void SetQualityLevel(int level)
    {
        // Passing true applies changes that need extra work too, such as anti-aliasing.
        QualitySettings.SetQualityLevel(level, true);
        // Marks the level as chosen by the player and stores its index, so the stored value
        // reflects the player's choice.
        Options.IsQualityLevelSettedByPlayer = true;
        Options.QualityLevelIndex = level;
    }
}
