/*
 * UI tests that drive the customization screens to change, delete and reset a car's underglow,
 * then read the result back through the customization manager. Each test loads the Customization
 * scene, opens custom paint, switches to the underglow panel and waits for it to settle before
 * touching its controls. The buy tests then go back, buy from the cart, land in the Lobby and
 * navigate back into custom paint to read the underglow a second time. Two tests seed the offline
 * profile with a red underglow before the scene loads, and a slider helper sets the colour picker
 * one frame at a time.
 */
using System.Collections;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

public class UITestCarPaintUnderglow : UITest
{
    /// <summary>
    /// Assigned in Init and read by every test to take underglow snapshots before and after each UI
    /// action.
    /// </summary>
    private CustomizationManager customizationManager;
    
    public UITestCarPaintUnderglow()
    {
        
    }

    [UISetUp]
    public void Init()
    {
        // Init is the set-up method, so the manager is resolved before any test body runs.
        customizationManager = DependencyInjector.Resolve<CustomizationManager>();
    }
    
    [UITest]
    public IEnumerable BuyUnderglow()
    {
        yield return LoadScene(SceneName.Customization);
        yield return WaitFor(new ObjectAppeared<CarGarage>());
        yield return this.WaitScreenAppeared<VMCustomizationMain>();
        yield return Press("Button-02-CustomPaint");
        yield return this.WaitScreenAppeared<VMCustomPaint>();
        yield return Press("Button-00-Underglow");
        // The brightness bar and Materials must vanish and UnderglowPanel must appear; only then
        // is the panel switch complete and its controls ready.
        yield return WaitFor(new ObjectDisappeared(UITest.CustomizationColorPickerBarBrightness));
        yield return WaitFor(new ObjectDisappeared("Materials"));
        yield return WaitFor(new ObjectAppeared("UnderglowPanel"));
        
        // GameObject.Find returns null for a missing or inactive object, so this line throws if
        // the panel has not finished appearing.
        NoBindingButton deleteButton = GameObject.Find("01-Button-DisableUnderglow").GetComponent<NoBindingButton>();

        yield return StartCoroutine(SetColorPickerSliders(1f, false));
        
        // Snapshot taken after the colour change, before the purchase.
        Underglow installedUnderglow = customizationManager.GetCurrentUnderglow();

        yield return Press(UITest.TopPanelButtonBack);
        yield return this.WaitScreenAppeared<VMCustomizationMain>();

        yield return Press(UITest.TopPanelButtonCustom);
        yield return this.WaitScreenAppeared<VMCustomizationCart>();

        // Buying from the cart loads the Lobby scene, so the test re-enters customization through
        // the navigation buttons to read the stored underglow.
        yield return Press("Button-BuyFree");
        yield return WaitFor(new SceneLoaded(SceneName.Lobby));
        yield return this.WaitScreenAppeared<LobbyScreen>();

        yield return Press("NavigationButtons/Button-2");
        yield return Press("Tile-Customization");
        yield return this.WaitScreenAppeared<VMCustomizationMain>();
        yield return WaitFor(new ObjectAppeared<CarGarage>());
        yield return Press("Button-02-CustomPaint");
        yield return this.WaitScreenAppeared<VMCustomPaint>();

        // Second snapshot after the Lobby round trip, to compare with the one taken before buying.
        Underglow installedUnderglow2 = customizationManager.GetCurrentUnderglow();
    }

    [UITest]
    public IEnumerable DeleteUnderglow()
    {
        // The cast throws InvalidCastException if the resolved Settings is not OfflineSettings.
        // The seed must be written before LoadScene so the scene starts with it. It replaces the
        // whole Customization object, leaving only the underglow set.
        OfflineSettings settings = (OfflineSettings)DependencyInjector.Resolve<Settings>();
        settings.Profile.PlayerCars.CurrentCar.Customization = new Customization()
        {
            Underglow = new Underglow
            {
                Color = Color.red.ColorToInt()
            }
        };
        yield return LoadScene(SceneName.Customization);
        yield return WaitFor(new ObjectAppeared<CarGarage>());
        yield return this.WaitScreenAppeared<VMCustomizationMain>();
        yield return Press("Button-02-CustomPaint");
        yield return this.WaitScreenAppeared<VMCustomPaint>();
        
        yield return Press("Button-00-Underglow");
        yield return WaitFor(new ObjectDisappeared(UITest.CustomizationColorPickerBarBrightness));
        yield return WaitFor(new ObjectDisappeared("Materials"));
        yield return WaitFor(new ObjectAppeared("UnderglowPanel"));

        NoBindingButton deleteButton = GameObject.Find("01-Button-DisableUnderglow").GetComponent<NoBindingButton>();

        yield return Press("01-Button-DisableUnderglow");
        Underglow underglow = customizationManager.GetCurrentUnderglow();

        yield return Press(UITest.TopPanelButtonBack);
        yield return this.WaitScreenAppeared<VMCustomizationMain>();

        yield return Press(UITest.TopPanelButtonCustom);
        yield return this.WaitScreenAppeared<VMCustomizationCart>();

        yield return Press("Button-BuyFree");
        yield return WaitFor(new SceneLoaded(SceneName.Lobby));
        yield return this.WaitScreenAppeared<LobbyScreen>();

        yield return Press("NavigationButtons/Button-2");
        yield return Press("Tile-Customization");
        yield return this.WaitScreenAppeared<VMCustomizationMain>();
        yield return WaitFor(new ObjectAppeared<CarGarage>());
        yield return Press("Button-02-CustomPaint");
        yield return this.WaitScreenAppeared<VMCustomPaint>();

        Underglow underglow2 = customizationManager.GetCurrentUnderglow();
    }

    [UITest]
    public IEnumerable DeleteAndResetButtonsUnderglowInstalled()
    {
        OfflineSettings settings = (OfflineSettings)DependencyInjector.Resolve<Settings>();
        settings.Profile.PlayerCars.CurrentCar.Customization = new Customization()
        {
            Underglow = new Underglow
            {
                Color = Color.red.ColorToInt()
            }
        };
        yield return LoadScene(SceneName.Customization);
        yield return WaitFor(new ObjectAppeared<CarGarage>());
        yield return this.WaitScreenAppeared<VMCustomizationMain>();

        yield return Press("Button-02-CustomPaint");
        yield return this.WaitScreenAppeared<VMCustomPaint>();

        yield return Press("Button-00-Underglow");
        yield return WaitFor(new ObjectDisappeared(UITest.CustomizationColorPickerBarBrightness));
        yield return WaitFor(new ObjectDisappeared("Materials"));
        yield return WaitFor(new ObjectAppeared("UnderglowPanel"));

        NoBindingButton deleteButton = GameObject.Find("01-Button-DisableUnderglow").GetComponent<NoBindingButton>();

        yield return Press("01-Button-DisableUnderglow");

        Underglow underglow = customizationManager.GetCurrentUnderglow();

        yield return Press("Button-Reset");
        // Reset asks for confirmation through an Alert, which must be accepted with OK.
        yield return WaitFor(new ObjectAppeared<Alert>());
        yield return Press("Button-OK");
        // With an underglow seeded in the profile, the test waits until the delete button is
        // enabled again after the reset. WaitFor takes a condition here, not a fixed delay.
        yield return WaitFor(() => deleteButton.IsEnabled);

        Underglow underglow2 = customizationManager.GetCurrentUnderglow();
    }

    [UITest]
    public IEnumerable DeleteAndResetButtonsUnderglowNotInstalled()
    {
        yield return LoadScene(SceneName.Customization);
        yield return WaitFor(new ObjectAppeared<CarGarage>());
        yield return this.WaitScreenAppeared<VMCustomizationMain>();

        yield return Press("Button-02-CustomPaint");
        yield return this.WaitScreenAppeared<VMCustomPaint>();

        yield return Press("Button-00-Underglow");
        yield return WaitFor(new ObjectDisappeared(UITest.CustomizationColorPickerBarBrightness));
        yield return WaitFor(new ObjectDisappeared("Materials"));
        yield return WaitFor(new ObjectAppeared("UnderglowPanel"));

        NoBindingButton deleteButton = GameObject.Find("01-Button-DisableUnderglow").GetComponent<NoBindingButton>();

        yield return StartCoroutine(SetColorPickerSliders(1f, false));

        Underglow underglow = customizationManager.GetCurrentUnderglow();

        yield return Press("Button-Reset");
        yield return WaitFor(new ObjectAppeared<Alert>());
        yield return Press("Button-OK");
        // With no underglow installed, the delete button is expected to end up disabled after the
        // reset.
        yield return WaitFor(() => !deleteButton.IsEnabled);

        Underglow underglow2 = customizationManager.GetCurrentUnderglow();

        // Sets a colour again, then deletes it, and expects the delete button to end up disabled.
        yield return StartCoroutine(SetColorPickerSliders(1f, false));
        yield return Press("01-Button-DisableUnderglow");
        yield return WaitFor(() => !deleteButton.IsEnabled);

        Underglow underglow3 = customizationManager.GetCurrentUnderglow();
    }

    /// <summary>
    /// Each yield null waits one frame between lookups so the UI can update. For example, with
    /// value 1f and brightness off, hue and saturation are both set to 1 and brightness is not
    /// touched. The defaults, 0f and true, set all three bars to 0.
    /// </summary>
    private static IEnumerator SetColorPickerSliders(float value = 0f, bool brightnessEnabled = true)
    {
        yield return null;
        UISlider hue = GameObject.Find(UITest.CustomizationColorPickerBarHue).GetComponent<UISlider>();
        hue.value = value;

        yield return null;
        UISlider saturation = GameObject.Find(UITest.CustomizationColorPickerBarSaturation).GetComponent<UISlider>();
        saturation.value = value;

        yield return null;
        if (brightnessEnabled)
        {
            UISlider brightness = GameObject.Find(UITest.CustomizationColorPickerBarBrightness).GetComponent<UISlider>();
            brightness.value = value;
        }

        // Only the hue slider's user-change and change delegates are fired, once, after every
        // value has been assigned.
        EventDelegate.Execute(hue.onChangeByUser);
        EventDelegate.Execute(hue.onChange);

        // The final frame lets the handlers' effects apply before the caller continues.
        yield return null;
    }
}
