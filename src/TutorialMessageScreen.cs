/*
 * Shows a tutorial message during a drag race. On start it fades the main camera to a dim white.
 * When the fade finishes it types out the localized message, then waits for the matching HUD
 * button. Init must run before the screen shows, because OnShow relies on its message id and HUD.
 * The button press restores time scale and audio volume, clears the HUD's tutorial flags and
 * handlers, closes the screen and unfades.
 */
using UnityEngine;
using UnityEngine.UI;

public class TutorialMessageScreen : ScreenController
{
    [Inject]
    EnvironmentManager environmentManager;

    [SerializeField] Text message;
    [SerializeField] Typewriter writer;

    private DragRaceEnvironment env;
    private string messageId;
    private DragHud dragHud;

    /// <summary>
    /// Hardware back is swallowed, so only the HUD button dismisses the prompt.
    /// </summary>
    public override void OnHardwareBackPressed() {}

    public void Init(string messageId, DragHud dragHud)
    {
        this.messageId = messageId;
        this.dragHud = dragHud;
        writer.Init(string.Empty);
        writer.playOnStart = false;
    }

    /// <summary>
    /// Removes the fade callback added in Fade(true), so a later fade does not reach this disabled
    /// screen.
    /// </summary>
    void OnDisable()
    {
        if (env.mainCamera == null) return;
        var screenFade = env.mainCamera.GetComponent<ScreenFade>();
        screenFade.onFadedCallback -= OnFaded;
    }

    void Fade(bool fadeOut)
    {
        var screenFade = env.mainCamera.GetComponent<ScreenFade>();

        if (fadeOut)
        {
            screenFade.fadeInTime = 0.8f;
            screenFade.fadeColor = Color.white * 0.6f;
            screenFade.StartEffect(true);
            screenFade.onFadedCallback += OnFaded;
            return;
        }

        screenFade.StartUnfadeEffect();
    }

    void OnFaded()
    {
        // The text key is the message id plus "-message".
        writer.Init(Localization.Get(messageId + "-message"));
        writer.Play();
    }

    protected override void OnStart()
    {
        env = environmentManager.GetDragRaceEnvironment();
        Fade(true);
        
    }

    protected override void OnShow()
    {
        // Only these two ids hook a HUD event. Any other id leaves HudButtonPressed unsubscribed.
        if (messageId == "tutorial-raceStart")
        {
            dragHud.AccelTutor = true;
            dragHud.OnAcceleratorDown += HudButtonPressed;
        }
        else if (messageId == "tutorial-shiftGears")
        {
            dragHud.GearUpTutor = true;
            dragHud.OnGear += HudButtonPressed;
        }
    }

    void HudButtonPressed()
    {
        // Guards against HUD events that arrive after this screen is gone or inactive.
        if (this.IsNullOrInactive())
            return;

        Time.timeScale = 1;
        AudioListener.volume = 1;
        dragHud.AccelTutor = false;
        dragHud.GearUpTutor = false;
        dragHud.OnGear -= HudButtonPressed;
        dragHud.OnAcceleratorDown -= HudButtonPressed;
        CloseScreen();
        Fade(false);
    }
}
