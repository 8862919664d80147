/*
 * A settings screen that mirrors stored Options in its controls. Each change handler writes the
 * control's value into Options and then calls the matching Update method. That method reads
 * Options back into the controls, so the screen shows what was stored. OnStart fills every
 * section, OnAwake subscribes to screen size changes and OnClose removes that handler; ReplayKit
 * start and stop events are hooked and unhooked only when ReplayKit is available. Language,
 * fullscreen, post-effect and anti-aliasing changes also act on the running game.
 */
using System;
using System.Collections;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

public class VMSettings : NguiScreenController
{
    [Inject]
    private SystemTools systemTools;

    [Inject]
    private ApplicationEventDispatcher applicationEventDispatcher;

    [Inject]
    private GameEventManager gameEventManager;

    [SerializeField]
    private UIToggle settingsUnitsImperialRadio;

    [SerializeField]
    private UIToggle settingsUnitsMetricRadio;

    [SerializeField]
    private UIToggle settingsAudioMusicCheckbox;

    [SerializeField]
    private UIToggle settingsAudioSoundCheckbox;

    [SerializeField]
    private NguiLayouts.NguiLayout settingsExperimentalLayout;

    [SerializeField]
    private UIToggle settingsExperimentalGyroscopeCheckbox;

    [SerializeField]
    private UIToggle settingsExperimentalHapticsCheckbox;

    [SerializeField]
    private UIToggle settingsExperimentalBPAdvancedCheckbox;

    [SerializeField]
    private UIToggle settingsExperimentalReplayKitCheckbox;

    [SerializeField]
    private GameObject NotificationsTab;

    [SerializeField]
    private UIToggle notificationsCrewManagerCheckbox;

    [SerializeField]
    private UIToggle notificationsCrewPromoterCheckbox;

    [SerializeField]
    private UIToggle notificationsCrewMechanicCheckbox;

    [SerializeField]
    private UIToggle notificationsCrewRacerCheckbox;

    [SerializeField]
    private UIToggle notificationsEventsRCCheckbox;

	[SerializeField]
	private UIToggle videoGraphicsFPSCheckbox;

	[SerializeField]
	private UIToggle videoGraphicsPostEffectsCheckbox;

	[SerializeField]
	private GameObject videoWindowOptionGO;

	[SerializeField]
	private UIToggle videoWindowFullscreenCheckbox;

	[SerializeField]
	private GameObject videoAntiAliasingOptionGO;

	[SerializeField]
	private UIPopupList videoAntiAliasingPopupList;

    [SerializeField]
    private GameObject controlsTabBtn;

	/// <summary>
	/// Counts fullscreen toggle calls up to one, so that the first call can be skipped.
	/// </summary>
	private int openCounter;

    public static readonly string NN_PRIVACYPOLICY_URL = "http://policy.example/policy/";

    protected override void OnStart()
    {
        base.OnStart();

        this.UpdateSettingsUnits();
        this.UpdateSettingsAudio();
        this.UpdateSettingsExperimental();
        this.UpdateNotifications();
		this.UpdateVideoSettings();

        // The controls tab is shown only when a gamepad is present at start.
        this.controlsTabBtn.SetActive(false);
        if (this.systemTools.IsGamepadPresent())
        {
            this.controlsTabBtn.SetActive(true);
        }

        // Without ReplayKit no events are hooked; OnClose checks the same condition before
        // unhooking.
        if (!ReplayKit.IsAvailable())
        {
            return;
        }

        ReplayKit.OnStarted += UpdateSettingsExperimental;
        ReplayKit.OnStoped += UpdateSettingsExperimental;
    }

    protected override void OnAwake()
    {
		// Subscribed here and removed in OnClose; the handler itself checks whether the screen is
		// open before refreshing controls.
		this.applicationEventDispatcher.OnScreenSizeChanged += this.OnScreenSizeChanged;
	}

	protected override void OnClose()
	{
        this.applicationEventDispatcher.OnScreenSizeChanged -= this.OnScreenSizeChanged;

        if (!ReplayKit.IsAvailable())
        {
            return;
        }

        ReplayKit.OnStarted -= UpdateSettingsExperimental;
        ReplayKit.OnStoped -= UpdateSettingsExperimental;
    }

    public void LegalPage()
    {
        this.uiManager.Open<LegalPageController>(null);
    }

    public void Credits()
    {
        this.uiManager.Open<CreditsController>(null);
    }

    public void PrivacyPolicy()
    {
        // Opens the static policy address through Unity's Application.OpenURL.
        Application.OpenURL(NN_PRIVACYPOLICY_URL);
    }

	private void OnGUI()
	{
		// Draws the version name and code at the bottom left on every GUI event, 20 pixels in and
		// 25 up from the bottom edge.
		GUI.Label(new Rect(20, Screen.height - 25, Screen.width - 20, 50), systemTools.GetVersionName() + " " + systemTools.GetVersionCode());
	}

	#region Units

	/// <summary>
	/// Both radios drive one flag: imperial on means metric off. UpdateSettingsUnits then sets both
	/// radios from that flag so they stay opposite.
	/// </summary>
	public void OnSettingsUnitsImperialChange()
	{
		Options.IsMetric = !this.settingsUnitsImperialRadio.value;
		this.UpdateSettingsUnits();
	}

	public void OnSettingsUnitsMetricChange()
	{
		Options.IsMetric = this.settingsUnitsMetricRadio.value;
		this.UpdateSettingsUnits();
	}

	private void UpdateSettingsUnits()
	{
		this.settingsUnitsImperialRadio.value = !Options.IsMetric;
		this.settingsUnitsMetricRadio.value = Options.IsMetric;
	}

	#endregion

	#region Audio

	public void OnSettingsAudioMusicChange()
	{
		Options.IsMusicEnabled = this.settingsAudioMusicCheckbox.value;
		this.UpdateSettingsAudio();
	}

	public void OnSettingsAudioSoundChange()
	{
		Options.IsSoundEnabled = this.settingsAudioSoundCheckbox.value;
		this.UpdateSettingsAudio();
	}

	private void UpdateSettingsAudio()
	{
		this.settingsAudioMusicCheckbox.value = Options.IsMusicEnabled;
		this.settingsAudioSoundCheckbox.value = Options.IsSoundEnabled;
	}

	#endregion

	#region Experimental

	public void OnSettingsExperimentalGyroscopeChange()
	{
		Options.IsGyroscopeEnabled = this.settingsExperimentalGyroscopeCheckbox.value;
		this.UpdateSettingsExperimental();
	}

	public void OnSettingsExperimentalHapticsChange()
	{
		Options.IsHapticsEnabled = this.settingsExperimentalHapticsCheckbox.value;
		this.UpdateSettingsExperimental();
	}

	public void OnSettingsExperimentalBPAdvancedChange()
	{
		Options.IsBlueprintsAdvancedView = this.settingsExperimentalBPAdvancedCheckbox.value;
		this.UpdateSettingsExperimental();
	}

	public void OnSettingsExperimentalReplayKitChange()
	{
		// While broadcasting, the change is neither stored nor followed by a refresh of the
		// section.
		if (ReplayKit.IsBroadcasting())
		{
			return;
		}

		Options.IsReplayKitEnable = this.settingsExperimentalReplayKitCheckbox.value;
		this.UpdateSettingsExperimental();
	}

	private void UpdateSettingsExperimental()
	{
		this.settingsExperimentalHapticsCheckbox.value = Options.IsHapticsEnabled;
		this.settingsExperimentalReplayKitCheckbox.value = Options.IsReplayKitEnable;
		this.settingsExperimentalGyroscopeCheckbox.value = Options.IsGyroscopeEnabled;
		this.settingsExperimentalBPAdvancedCheckbox.value = Options.IsBlueprintsAdvancedView;

		// The haptics row appears only on iPhone and Android. The ReplayKit row appears only on
		// iPhone when ReplayKit is available and not broadcasting.
		bool isAvailable = Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android;
		this.settingsExperimentalHapticsCheckbox.gameObject.SetActive(isAvailable);

		isAvailable = (Application.platform == RuntimePlatform.IPhonePlayer) && ReplayKit.IsAvailable() && !ReplayKit.IsBroadcasting();
		this.settingsExperimentalReplayKitCheckbox.gameObject.SetActive(isAvailable);

		// The layout is re-run after rows are shown or hidden so the remaining rows are
		// repositioned.
		this.settingsExperimentalLayout.ForceExecute();
	}

	#endregion

	#region Language switcher

	public void SetLanguage(string languageButtonName)
	{
	    // The button name minus its "Button-" prefix must be a Language enum name, so "Button-X"
	    // parses "X". Enum.Parse throws when no member matches.
	    Options.Language = (Language) Enum.Parse(typeof (Language), languageButtonName.Replace("Button-", string.Empty));

		Localization.Language = Options.Language;
		this.applicationEventDispatcher.FireOnLanguageChange();

		// The easiest way to update description information. 
	    if (SceneExtensions.IsLobbyScene())
	    {
	        // In the lobby the scene is reloaded so texts are rebuilt in the new language;
	        // elsewhere the screen just closes.
	        this.uiManager.LoadScene("Lobby");
	    }
	    else
	    {
	        CloseScreen();
	    }
	}

	#endregion

	#region Notifications

	/// <summary>
	/// Options clears every notification flag, and the toggles are then reread so they show the
	/// result.
	/// </summary>
	public void DisableAllNotifications()
	{
		Options.DisableAllNotifications();
		this.UpdateNotifications();
	}

	public void OnNotificationCrewManagerChange()
	{
		Options.SetWarnCrewNotification(CrewSpeciality.MANAGER, this.notificationsCrewManagerCheckbox.value);
		this.UpdateNotifications();
	}

	public void OnNotificationCrewPromoterChange()
	{
		Options.SetWarnCrewNotification(CrewSpeciality.PROMOTER, this.notificationsCrewPromoterCheckbox.value);
		this.UpdateNotifications();
	}

	public void OnNotificationCrewMechanicChange()
	{
		Options.SetWarnCrewNotification(CrewSpeciality.MECHANIC, this.notificationsCrewMechanicCheckbox.value);
		this.UpdateNotifications();
	}

	public void OnNotificationCrewRacerChange()
	{
		Options.SetWarnCrewNotification(CrewSpeciality.RACER, this.notificationsCrewRacerCheckbox.value);
		this.UpdateNotifications();
	}

	public void OnNotificationEventsRCChange()
	{
		Options.WarnRCEventNotification = this.notificationsEventsRCCheckbox.value;
		this.UpdateNotifications();
	}

	private void UpdateNotifications()
	{
		this.notificationsCrewManagerCheckbox.value = Options.GetWarnCrewNotification(CrewSpeciality.MANAGER);
		this.notificationsCrewPromoterCheckbox.value = Options.GetWarnCrewNotification(CrewSpeciality.PROMOTER);
		this.notificationsCrewMechanicCheckbox.value = Options.GetWarnCrewNotification(CrewSpeciality.MECHANIC);		
		this.notificationsCrewRacerCheckbox.value = Options.GetWarnCrewNotification(CrewSpeciality.RACER);
		this.notificationsEventsRCCheckbox.value = Options.WarnRCEventNotification;
	}

	#endregion

	#region Video settings

	private void UpdateVideoSettings()
	{
		this.videoGraphicsFPSCheckbox.value = Options.FramerateIsLimited;
		this.videoGraphicsPostEffectsCheckbox.value = Options.PostEffectsEnabled;

		// The window and anti-aliasing rows are hidden on every refresh, including after changes
		// made through them.
		this.videoWindowOptionGO.SetActive(false);
		this.videoAntiAliasingOptionGO.SetActive(false);
	}

	public void OnScreenSizeChanged()
	{
		bool fullscreen = Screen.fullScreen;
		Options.IsFullscreen = fullscreen;

		// The fullscreen option is stored even when this screen is closed; controls are refreshed
		// only while it is open.
		if (this.uiManager.GetScreen<VMSettings>() != null)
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
		// The global shader keyword is switched right away to match the stored option.
		if(videoGraphicsPostEffectsCheckbox.value)
		{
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
		// The first call after creation only bumps the counter and changes nothing. openCounter is
		// not reset in this class, so every later call starts the coroutine.
		if(openCounter == 0)
		{
			openCounter++;
		}
        else
        {
            StartCoroutine(ChangeScreenResolution());
        }
	}

	private IEnumerator ChangeScreenResolution()
	{
		// The current resolution is captured before leaving fullscreen, and the stored option then
		// follows the checkbox. After two end-of-frame waits, fullscreen is re-entered at the
		// captured size only when the checkbox is on.
		Resolution r = Screen.currentResolution;
		Screen.fullScreen = false;

		Options.IsFullscreen = videoWindowFullscreenCheckbox.value;
		UpdateVideoSettings();

		yield return new WaitForEndOfFrame();

		yield return new WaitForEndOfFrame();

		if (videoWindowFullscreenCheckbox.value)
		{
			Screen.SetResolution(r.width, r.height, true);
			yield return new WaitForEndOfFrame();
		}
	}

	public void OnVideoAntiAliasingChange()
	{
		// The popup value is matched against localized labels, so the comparison follows the
		// current language. Quality indices are not in label order: disabled 0, 2x 2, 4x 1, 8x 3.
		// An unmatched value changes nothing apart from the refresh.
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
		// Applies the level with expensive changes enabled, then records both that the player
		// chose it and its index.
		QualitySettings.SetQualityLevel(level, true);
		Options.IsQualityLevelSettedByPlayer = true;
		Options.QualityLevelIndex = level;
	}

	public void OnControls()
	{
        OpenGamepadHelp();
    }

    private void OpenGamepadHelp()
    {
        this.uiManager.Open<VMGamepadHelp>(null);
    }

    private void OpenControlsHelp()
	{
		this.uiManager.Open<ControlsHelpController>(null);
	}

	#endregion
}
