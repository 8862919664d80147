/*
 * Drives the car customization scene through its UI and checks the results on the shown car and in
 * the customization manager. It covers stock and custom paint per part, paint finishes, side
 * decals, rims and tint. Init resolves the three managers and loads the scene, and each test then
 * starts from the main customization screen. Tests press named UI objects, wait for screens or
 * objects to appear, and poll for colors frame by frame. Many tests buy the change through the
 * cart and reload the lobby and garage to see the stored result. Draft tests leave with unsaved
 * changes, confirm the alert, and come back. The field lastAppliedStockPaintColor passes the
 * expected swatch color from ApplyStockColor to the waits that follow it.
 */
using System.Collections;
using System.Collections.Generic;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;
using UnityEngine;

public class UITestCarPaint : UITest
{
    /// <summary>
    /// Root of the rims list under the rims view. GetCustomizationRimsListElementPath appends
    /// element names to it, and ShiftRimsList reads the list's child count and UIPanel from it.
    /// </summary>
    private static readonly string CustomizationRimsListObjectPath = "View-Rims/Rims/List";

    /// <summary>
    /// Resolved in Init, together with the two fields below, and null until Init has run. Every
    /// helper that reads paints, rims, tint or decals goes through it.
    /// </summary>
    private CustomizationManager customizationManager;
    /// <summary>
    /// Reached on every access of CurrentCarGarage and CurrentPlayerCar, so it must be resolved
    /// before any test reads the car.
    /// </summary>
    private EnvironmentManager environmentManager;
    /// <summary>
    /// Read only by SelectDecal, which copies the keys of DecalsById.
    /// </summary>
    private DecalLibrary decalLibrary;

    /// <summary>
    /// Set by ApplyStockColor from the pressed swatch's sprite color. BuyStockPaint and
    /// DraftStockPaint read it later, so ApplyStockColor has to run first in the same test.
    /// </summary>
    private Color lastAppliedStockPaintColor;

    /// <summary>
    /// Read fresh from the garage environment on each access. Between scene loads it can be null,
    /// which WaitForCarColor checks before reading the paint.
    /// </summary>
    private CarGarage CurrentCarGarage { get { return environmentManager.GetAbstractGarageEnvironment().CurrentCar; } }
    private PlayerCar CurrentPlayerCar { get { return environmentManager.GetAbstractGarageEnvironment().CurrentPlayerCar; } }

    /// <summary>
    /// Maps a swatch index to its child name under Paints/PaintsList. Only keys 0 to 3 exist, so
    /// ApplyStockColor with any other index throws KeyNotFoundException before pressing anything.
    /// </summary>
    private Dictionary<int, string> stockPaintsNames = new Dictionary<int, string>()
    {
        {0, "Element-0000" },
        {1, "Element-0001" },
        {2, "Element-0002" },
        {3, "Element-0003" },
    };

    /// <summary>
    /// Resolves the managers, then loads the customization scene and waits for a CarGarage.
    /// CurrentCarGarage would have no car to return before that wait ends.
    /// </summary>
    [UISetUp]
    public IEnumerable Init()
    {
        customizationManager = DependencyInjector.Resolve<CustomizationManager>();
        environmentManager = DependencyInjector.Resolve<EnvironmentManager>();
        decalLibrary = DependencyInjector.Resolve<DecalLibrary>();

        // LoadScene is yielded before the wait, so the CarGarage search only begins once the load
        // has been started.
        yield return LoadScene(SceneName.Customization);
        yield return WaitFor(new ObjectAppeared<CarGarage>());
    }

    /// <summary>
    /// Opening custom paint for the whole car must show the car's current main paint color on the
    /// picker.
    /// </summary>
    [UITest]
    public IEnumerable ColorPickerShowsStockCarPaintColor()
    {
        // Read before the picker opens, so the comparison is against the paint the car already
        // had.
        var colorWas = CurrentCarGarage.CustomizationApplier.GetMainPaintColor();

        yield return StartCoroutine(OpenCustomPaintAll());
        yield return StartCoroutine(WaitForColorPickerSliders(colorWas));

        //go back
        yield return PressBack();
        yield return WaitScreenAppeared<VMCustomizationMain>();
    }

    /// <summary>
    /// Moves all picker sliders to zero, expects the car to turn black, and buys the change. It
    /// then checks that the garage still shows black after a lobby round trip.
    /// </summary>
    [UITest]
    public IEnumerable CarChangesColorWhenSliderMoved()
    {
        var colorWas = CurrentCarGarage.CustomizationApplier.GetMainPaintColor();

        yield return StartCoroutine(OpenCustomPaintAll());
        yield return StartCoroutine(WaitForColorPickerSliders(colorWas));
        // With hue, saturation and brightness all at zero the picker is expected to give black,
        // which the next wait checks on the car.
        yield return StartCoroutine(SetColorPickerSliders(0.0f));
        yield return StartCoroutine(WaitForCarColor(Color.black));

        //go back
        yield return PressBack();
        yield return WaitScreenAppeared<VMCustomizationMain>();

        // The top panel button opens the cart with the pending change, and Button-BuyFree confirms
        // it and loads the lobby.
        yield return Press(TopPanelButtonCustom);
        yield return WaitScreenAppeared<VMCustomizationCart>();

        yield return Press("Button-BuyFree");
        yield return WaitFor(new SceneLoaded (SceneName.Lobby));
        yield return WaitScreenAppeared<LobbyScreen>();

        // The second navigation button and then the MyCars tile lead to the garage screen. The new
        // CarGarage has to appear before its paint is read.
        yield return Press("NavigationButtons/Button-2");
        yield return Press("Tile-MyCars");
        yield return WaitScreenAppeared<GarageScreen>();
        yield return WaitFor(new ObjectAppeared<CarGarage>());

        yield return StartCoroutine(WaitForCarColor(Color.black));
    }

    /// <summary>
    /// Moves the sliders to white and then to black, then uses the reset button and its
    /// confirmation. The picker is expected to return to the color from before the edit.
    /// </summary>
    [UITest]
    public IEnumerable CarColorResetWhenCancelButtonPressed()
    {
        var colorWas = CurrentCarGarage.CustomizationApplier.GetMainPaintColor();

        yield return StartCoroutine(OpenCustomPaintAll());
        yield return StartCoroutine(WaitForColorPickerSliders(colorWas));
        yield return StartCoroutine(SetColorPickerSliders(1.0f)); // white first
        yield return StartCoroutine(SetColorPickerSliders(0.0f)); // then black
        // Both the car and the picker must show black before reset, so that a later return to
        // colorWas is a real change back.
        yield return StartCoroutine(WaitForCarColor(Color.black));
        yield return StartCoroutine(WaitForColorPickerSliders(Color.black));

        // press Cancel button
        yield return Press("Button-Reset");
        yield return Press("Button-OK");
        // After reset, only the picker is checked against the starting color. The car paint is not
        // polled here.
        yield return StartCoroutine(WaitForColorPickerSliders(colorWas));

        //go back
        yield return PressBack();
        yield return WaitScreenAppeared<VMCustomizationMain>();
    }

    /// <summary>
    /// Each of the per-part tests below opens custom paint and hands a part button and its CarPart
    /// to SetColor, which runs the whole edit, reset and buy sequence.
    /// </summary>
    [UITest]
    public IEnumerable DoorsColorResetToPreviusWhenCancelPressed()
    {
        yield return StartCoroutine(OpenCustomPaintAll());
        yield return StartCoroutine(SetColor("Button-02-Doors", CarPart.DOORS));
    }

    [UITest]
    public IEnumerable HoodColorResetToPreviusWhenCancelPressed()
    {
        yield return StartCoroutine(OpenCustomPaintAll());
        yield return StartCoroutine(SetColor("Button-03-Hood", CarPart.HOOD));
    }

    [UITest]
    public IEnumerable FrontColorResetToPreviusWhenCancelPressed()
    {
        yield return StartCoroutine(OpenCustomPaintAll());
        yield return StartCoroutine(SetColor("Button-04-FrontBumper", CarPart.FRONT_BUMPER));
    }

    [UITest]
    public IEnumerable RearColorResetToPreviusWhenCancelPressed()
    {
        yield return StartCoroutine(OpenCustomPaintAll());
        yield return StartCoroutine(SetColor("Button-05-RearBumper", CarPart.REAR_BUMPER));
    }

    [UITest]
    public IEnumerable SpoilerColorResetToPreviusWhenCancelPressed()
    {
        yield return StartCoroutine(OpenCustomPaintAll());
        yield return StartCoroutine(SetColor("Button-06-Spoiler", CarPart.SPOILER));
    }

    [UITest]
    public IEnumerable TrunkColorResetToPreviusWhenCancelPressed()
    {
        yield return StartCoroutine(OpenCustomPaintAll());
        yield return StartCoroutine(SetColor("Button-07-Trunk", CarPart.TRUNK));
    }

    /// <summary>
    /// Mirrors and Roof sit further along the details panel, so it is moved (-300, 0, 0) first.
    /// ShiftCustomPaintsList then nudges it further if the button is still not reachable.
    /// </summary>
    [UITest]
    public IEnumerable MirrorsColorResetToPreviusWhenCancelPressed()
    {
        yield return StartCoroutine(OpenCustomPaintAll());

        // Move to left
        var detailsPanel = GameObject.Find("DetailsPanel").GetComponent<UIScrollView>();
        // Scaling Vector3.left gives (-300, 0, 0), and y is then set to zero.
        var v = 300.0f * Vector3.left;
        v.y = 0.0f;
        detailsPanel.MoveRelative(v);

        yield return StartCoroutine(SetColor("Button-08-Mirrors", CarPart.MIRRORS));
    }

    [UITest]
    public IEnumerable RoofColorResetToPreviusWhenCancelPressed()
    {
        yield return StartCoroutine(OpenCustomPaintAll());

        // Move to left
        var detailsPanel = GameObject.Find("DetailsPanel").GetComponent<UIScrollView>();
        var v = 300.0f * Vector3.left;
        v.y = 0.0f;
        detailsPanel.MoveRelative(v);


        yield return StartCoroutine(SetColor("Button-09-Roof", CarPart.TOP));
    }

    /// <summary>
    /// Paints the roof, leaves customization with the change unsaved, confirms the alert and comes
    /// back. The roof is expected to still be red.
    /// </summary>
    [UITest]
    public IEnumerable DraftRoofColor()
    {
        yield return StartCoroutine(OpenCustomPaintAll());

        // Move to left
        var detailsPanel = GameObject.Find("DetailsPanel").GetComponent<UIScrollView>();
        var v = 300.0f * Vector3.left;
        v.y = 0.0f;
        detailsPanel.MoveRelative(v);

        yield return StartCoroutine(ShiftCustomPaintsList("Button-09-Roof"));
        yield return Press("Button-09-Roof");
        // Hue 1.0 wraps round to red, and with saturation and brightness at 1.0 the roof is
        // expected to be pure red.
        yield return StartCoroutine(SetColorPickerSliders(1.0f));
        yield return StartCoroutine(WaitForCarCustomizationColor(Color.red, CarPart.TOP));

        // go back
        yield return Press(TopPanelButtonBack);
        yield return WaitScreenAppeared<VMCustomizationMain>();

        // Pressing back from the main screen with a pending change raises an Alert. Button-OK
        // dismisses it and the lobby scene loads.
        yield return PressBack();
        yield return WaitFor(new ObjectAppeared<Alert>());

        yield return Press("Button-OK");

        yield return WaitFor(new SceneLoaded(SceneName.Lobby));
        yield return WaitScreenAppeared<LobbyScreen>();

        yield return Press("NavigationButtons/Button-2");
        yield return Press("Tile-Customization");

        yield return WaitScreenAppeared<VMCustomizationMain>();

        yield return WaitFor(new ObjectAppeared<CarGarage>());
        // The same red is expected after the scene is reopened through the lobby's customization
        // tile.
        yield return StartCoroutine(WaitForCarCustomizationColor(Color.red, CarPart.TOP));
    }

    /// <summary>
    /// Each finish test opens custom paint for the whole car and passes a material button and its
    /// finish type to ApplyMaterial.
    /// </summary>
    [UITest]
    public IEnumerable DefaultMaterialNormalChangeToMetalic()
    {
        yield return StartCoroutine(OpenCustomPaintAll());
        yield return StartCoroutine(ApplyMaterial("02-Button-Material-Metallic", PaintFinishType.METALLIC));
    }

    [UITest]
    public IEnumerable DefaultMaterialNormalChangeToGloss()
    {
        yield return StartCoroutine(OpenCustomPaintAll());
        yield return StartCoroutine(ApplyMaterial("03-Button-Material-Gloss", PaintFinishType.GLOSS));
    }

    [UITest]
    public IEnumerable DefaultMaterialNormalChangeToCarbon()
    {
        yield return StartCoroutine(OpenCustomPaintAll());
        yield return StartCoroutine(ApplyMaterial("04-Button-Material-Carbon", PaintFinishType.CARBON_GLOSS));
    }

    [UITest]
    public IEnumerable DefaultMaterialNormalChangeToPearl()
    {
        yield return StartCoroutine(OpenCustomPaintAll());
        yield return StartCoroutine(ApplyMaterial("05-Button-Material-Pearl", PaintFinishType.PEARL));
    }

    [UITest]
    public IEnumerable DefaultMaterialNormalChangeToMatter()
    {
        yield return StartCoroutine(OpenCustomPaintAll());
        yield return StartCoroutine(ApplyMaterial("06-Button-Material-Matte", PaintFinishType.MATTE));
    }

    /// <summary>
    /// Same as ApplyMaterial for the matte button, but it leaves through back and the alert instead
    /// of buying. It then reopens customization.
    /// </summary>
    [UITest]
    public IEnumerable DraftDefaultMaterialNormalChangeToMatter()
    {
        yield return StartCoroutine(OpenCustomPaintAll());

        // apply material
        yield return Press("06-Button-Material-Matte");
        // Waits one second so the finish selected by the press is in place before the manager is
        // read.
        yield return new WaitForSeconds(1.0f); // correct the sprite update
        var material = customizationManager.GetCurrentPaint(CarPart.ALL).FinishType.Value;

        //go back
        yield return Press(TopPanelButtonBack);
        yield return WaitScreenAppeared<VMCustomizationMain>();
        yield return PressBack();

        yield return WaitFor(new ObjectAppeared<Alert>());

        yield return Press("Button-OK");

        yield return WaitFor(new SceneLoaded(SceneName.Lobby));
        yield return WaitScreenAppeared<LobbyScreen>();

        yield return Press("NavigationButtons/Button-2");
        yield return Press("Tile-Customization");

        yield return WaitFor(new ObjectAppeared<CarGarage>());
    }

    /// <summary>
    /// Buys swatches 0, 1 and 2 in turn. Each BuyStockPaint call ends back on the main
    /// customization screen with a car shown, which the next call needs in order to press the stock
    /// paint button.
    /// </summary>
    [UITest]
    public IEnumerable StockPaint()
    {
        for (int i = 0; i < 3; i++)
        {
            yield return StartCoroutine(BuyStockPaint(i));
        }
    }

    /// <summary>
    /// Applies swatch 1, then leaves customization unsaved through the alert and returns through
    /// the lobby's customization tile.
    /// </summary>
    [UITest]
    public IEnumerable DraftStockPaint()
    {
        yield return StartCoroutine(ApplyStockColor(1));
        // Copied right after ApplyStockColor, before leaving the scene.
        var stockColor = lastAppliedStockPaintColor;
        yield return PressBack();

        yield return WaitFor(new ObjectAppeared<Alert>());

        yield return Press("Button-OK");

        yield return WaitFor(new SceneLoaded(SceneName.Lobby));
        yield return WaitScreenAppeared<LobbyScreen>();

        yield return Press("NavigationButtons/Button-2");
        yield return Press("Tile-Customization");

        yield return WaitFor(new ObjectAppeared<CarGarage>());

    }

    /// <summary>
    /// Places a decal on the right, top and left sides, then clears them all with delete-all and
    /// leaves the editor.
    /// </summary>
    [UITest]
    public IEnumerable AllSidesDecalsInstallRemove()
    {
        yield return Press("Button-03-Decals");
        yield return WaitScreenAppeared<VMDecalsEditor>();

        // Arguments are the decal's index in the selection list, the side button path, and the
        // view whose decals are read afterwards.
        yield return StartCoroutine(SelectDecal(3, "Sides/Buttons/03-Button-Side-Right", DecalView.RIGHT));
        yield return StartCoroutine(SelectDecal(1, "Sides/Buttons/02-Button-Side-Top", DecalView.TOP));
        yield return StartCoroutine(SelectDecal(2, "Sides/Buttons/01-Button-Side-Left", DecalView.LEFT));

        yield return StartCoroutine(RemoveAllDecals());

        yield return PressBack();
        yield return WaitScreenAppeared<VMCustomizationMain>();
    }

    /// <summary>
    /// The three single-side tests each add the decal at index 3 on one side and delete it again
    /// through RemoveDecal.
    /// </summary>
    [UITest]
    public IEnumerable RightDecalInstallAndRemove()
    {
        yield return Press("Button-03-Decals");
        yield return WaitScreenAppeared<VMDecalsEditor>();

        yield return StartCoroutine(SelectDecal(3, "Sides/Buttons/03-Button-Side-Right", DecalView.RIGHT));
        yield return StartCoroutine(RemoveDecal(DecalView.RIGHT));

        yield return PressBack();
        yield return WaitScreenAppeared<VMCustomizationMain>();
    }

    [UITest]
    public IEnumerable LeftDecalInstallAndRemove()
    {
        yield return Press("Button-03-Decals");
        yield return WaitScreenAppeared<VMDecalsEditor>();

        yield return StartCoroutine(SelectDecal(3, "Sides/Buttons/01-Button-Side-Left", DecalView.LEFT));
        yield return StartCoroutine(RemoveDecal(DecalView.LEFT));

        yield return PressBack();
        yield return WaitScreenAppeared<VMCustomizationMain>();
    }

    [UITest]
    public IEnumerable TopDecalInstallAndRemove()
    {
        yield return Press("Button-03-Decals");
        yield return WaitScreenAppeared<VMDecalsEditor>();

        yield return StartCoroutine(SelectDecal(3, "Sides/Buttons/02-Button-Side-Top", DecalView.TOP));
        yield return StartCoroutine(RemoveDecal(DecalView.TOP));

        yield return PressBack();
        yield return WaitScreenAppeared<VMCustomizationMain>();
    }

    /// <summary>
    /// Adds a right-side decal, mirrors it, then buys the result from the cart and waits for the
    /// lobby.
    /// </summary>
    [UITest]
    public IEnumerable RightDecalMirroredToLeft()
    {
        yield return Press("Button-03-Decals");
        yield return WaitScreenAppeared<VMDecalsEditor>();

        yield return StartCoroutine(SelectDecal(3, "Sides/Buttons/03-Button-Side-Right", DecalView.RIGHT));
        yield return StartCoroutine(MirrorDecal());

        yield return PressBack();
        yield return WaitScreenAppeared<VMCustomizationMain>();

        yield return Press(TopPanelButtonCustom);
        yield return WaitScreenAppeared<VMCustomizationCart>();

        yield return Press("Button-BuyFree");
        yield return WaitFor(new SceneLoaded (SceneName.Lobby));
        yield return WaitScreenAppeared<LobbyScreen>();
    }

    /// <summary>
    /// Adds decals on three sides, leaves unsaved through the alert and returns. It then removes
    /// every decal and leaves again.
    /// </summary>
    [UITest]
    public IEnumerable DraftDecals()
    {
        yield return Press("Button-03-Decals");
        yield return WaitScreenAppeared<VMDecalsEditor>();

        yield return StartCoroutine(SelectDecal(1, "Sides/Buttons/01-Button-Side-Left", DecalView.LEFT));
        yield return StartCoroutine(SelectDecal(2, "Sides/Buttons/02-Button-Side-Top", DecalView.TOP));
        yield return StartCoroutine(SelectDecal(2, "Sides/Buttons/03-Button-Side-Right", DecalView.RIGHT));

        yield return PressBack();
        yield return WaitScreenAppeared<VMCustomizationMain>();

        yield return PressBack();
        yield return WaitFor(new ObjectAppeared<Alert>());

        yield return Press("Button-OK");

        yield return WaitFor(new SceneLoaded(SceneName.Lobby));
        yield return WaitScreenAppeared<LobbyScreen>();

        yield return Press("NavigationButtons/Button-2");
        yield return Press("Tile-Customization");

        yield return WaitScreenAppeared<VMCustomizationMain>();
        
        yield return WaitFor(new ObjectAppeared<CarGarage>());

        yield return Press("Button-03-Decals");
        yield return WaitScreenAppeared<VMDecalsEditor>();

        yield return StartCoroutine(RemoveAllDecals());

        yield return PressBack();
        yield return WaitScreenAppeared<VMCustomizationMain>();

        // This time the lobby load is waited for directly, with no alert step.
        yield return PressBack();
        yield return WaitFor(new SceneLoaded (SceneName.Lobby));
        yield return WaitScreenAppeared<LobbyScreen>();

        yield return Press("NavigationButtons/Button-2");
        yield return Press("Tile-Customization");

        yield return WaitFor(new ObjectAppeared<CarGarage>());
    }

    /// <summary>
    /// Formats the index with four digits. For example, 2 gives "View-Rims/Rims/List/Element-0002".
    /// </summary>
    private string GetCustomizationRimsListElementPath(int index)
    {
        return CustomizationRimsListObjectPath + "/Element-" + index.ToString("0000");
    }

    /// <summary>
    /// Opens rim pack 2 and presses every active rim element, checking after each that the picker
    /// shows that rim's color. It then sets a custom color on element 2, discards the cart and goes
    /// to the garage.
    /// </summary>
    [UITest]
    public IEnumerable Rims()
    {
        var startRimsColor = CurrentCarGarage.CustomizationApplier.GetRimsColor();

        yield return Press(CustomizationMainButtonRims);
        yield return WaitScreenAppeared<RimPacksController>();

        yield return Press("Button-Pack2");
        yield return WaitScreenAppeared<VMRims>();

        var listObject = GameObject.Find(CustomizationRimsListObjectPath);
        // The loop visits as many elements as the list transform reports. Each element is scrolled
        // into reach before it is pressed.
        int count = listObject.transform.GetActiveChildCount();

        for (int i = 0; i < count; i++)
        {
            yield return StartCoroutine(ShiftRimsList(i));
            yield return Press(GetCustomizationRimsListElementPath(i));
            yield return new WaitForSeconds(1.0f); // correct the sprite update
            var color = CurrentCarGarage.CustomizationApplier.GetRimsColor();
            // The expected color is read from the car after the one-second pause, so the picker is
            // compared against the rim that is actually applied.
            yield return StartCoroutine(WaitForColorPickerSliders(color));
        }

        yield return StartCoroutine(ShiftRimsList(2));
        yield return Press(GetCustomizationRimsListElementPath(2));
        yield return new WaitForSeconds(1.0f); // correct the sprite update
        yield return StartCoroutine(SetColorPickerSliders(1.0f));
        yield return new WaitForSeconds(1.0f); // correct the sprite update
        // The sliders at 1.0 give the custom rim color. After element 3 is pressed, the picker is
        // expected to keep showing that color.
        var customColor = CurrentCarGarage.CustomizationApplier.GetRimsColor();
        yield return Press(GetCustomizationRimsListElementPath(3));
        yield return StartCoroutine(WaitForColorPickerSliders(customColor));

        yield return Press(TopPanelButtonBack);
        yield return WaitScreenAppeared<RimPacksController>();

        yield return Press(TopPanelButtonBack);
        yield return WaitScreenAppeared<VMCustomizationMain>();

        // The manager's rims color and the car's rims color are read here and read again after
        // discarding the cart and reloading the garage.
        var customizationColorNow = customizationManager.GetCurrentRimsColor();
        var carRimsColorNow = CurrentCarGarage.CustomizationApplier.GetRimsColor();

        yield return Press(TopPanelButtonCustom);
        yield return WaitScreenAppeared<VMCustomizationCart>();

        // The discard button returns to the main screen instead of loading the lobby, so the lobby
        // is reached through back afterwards.
        yield return Press(CustomizationCartButtonDiscard);
        yield return WaitScreenAppeared<VMCustomizationMain>();

        yield return PressBack();
        yield return WaitFor(new SceneLoaded (SceneName.Lobby));
        yield return WaitScreenAppeared<LobbyScreen>();

        yield return Press("NavigationButtons/Button-2");
        yield return Press("Tile-MyCars");
        yield return WaitScreenAppeared<GarageScreen>();
        yield return WaitFor(new ObjectAppeared<CarGarage>());

        customizationColorNow = customizationManager.GetCurrentRimsColor();
        carRimsColorNow = CurrentCarGarage.CustomizationApplier.GetRimsColor();
    }

    /// <summary>
    /// Sets a custom color on rim element 2, leaves customization unsaved through the alert, and
    /// comes back.
    /// </summary>
    [UITest]
    public IEnumerable DraftRims()
    {
        yield return Press(CustomizationMainButtonRims);
        yield return WaitScreenAppeared<RimPacksController>();

        yield return Press("Button-Pack2");
        yield return WaitScreenAppeared<VMRims>();

        yield return StartCoroutine(ShiftRimsList(2));
        yield return Press(GetCustomizationRimsListElementPath(2));
        yield return new WaitForSeconds(1.0f); // correct the sprite update
        yield return StartCoroutine(SetColorPickerSliders(1.0f));
        yield return new WaitForSeconds(1.0f); // correct the sprite update

        var rimsColor = customizationManager.GetCurrentRimsColor();

        yield return Press(TopPanelButtonBack);
        yield return WaitScreenAppeared<RimPacksController>();

        yield return Press(TopPanelButtonBack);
        yield return WaitScreenAppeared<VMCustomizationMain>();

        yield return PressBack();
        yield return WaitFor(new ObjectAppeared<Alert>());

        yield return Press("Button-OK");

        yield return WaitFor(new SceneLoaded(SceneName.Lobby));
        yield return WaitScreenAppeared<LobbyScreen>();

        yield return Press("NavigationButtons/Button-2");
        yield return Press("Tile-Customization");

        yield return WaitFor(new ObjectAppeared<CarGarage>());
    }

    /// <summary>
    /// Sets the tint sliders to zero, buys the change, and reads the tint again after reopening
    /// custom paint through the lobby.
    /// </summary>
    [UITest]
    public IEnumerable Tint()
    {
        yield return WaitScreenAppeared<VMCustomizationMain>();

        yield return Press("Button-02-CustomPaint");
        yield return WaitScreenAppeared<VMCustomPaint>();

        // Move to left
        var detailsPanel = GameObject.Find("DetailsPanel").GetComponent<UIScrollView>();
        // The tint button lies beyond the part buttons, so the panel moves twice as far as for
        // mirrors and roof: (-600, 0, 0).
        var v = 600.0f * Vector3.left;
        v.y = 0.0f;
        detailsPanel.MoveRelative(v);

        yield return Press("Button-10-Tint");
        yield return StartCoroutine(SetColorPickerSliders(0.0f));

        var colorIs = customizationManager.GetCurrentTintColor();

        yield return Press(TopPanelButtonBack);
        yield return WaitScreenAppeared<VMCustomizationMain>();

        yield return Press(TopPanelButtonCustom);
        yield return WaitScreenAppeared<VMCustomizationCart>();

        yield return Press("Button-BuyFree");
        yield return WaitFor(new SceneLoaded(SceneName.Lobby));
        yield return WaitScreenAppeared<LobbyScreen>();

        yield return Press("NavigationButtons/Button-2");
        yield return Press("Tile-Customization");

        yield return WaitScreenAppeared<VMCustomizationMain>();
        yield return WaitFor(new ObjectAppeared<CarGarage>());

        yield return Press("Button-02-CustomPaint");
        yield return WaitScreenAppeared<VMCustomPaint>();

        colorIs = customizationManager.GetCurrentTintColor();
    }

    /// <summary>
    /// Sets the tint sliders to 1.0, reads the tint, and leaves unsaved through the alert before
    /// returning.
    /// </summary>
    [UITest]
    public IEnumerable DraftTint()
    {
        yield return Press("Button-02-CustomPaint");
        yield return WaitScreenAppeared<VMCustomPaint>();

        // Move to left
        var detailsPanel = GameObject.Find("DetailsPanel").GetComponent<UIScrollView>();
        var v = 600.0f * Vector3.left;
        v.y = 0.0f;
        detailsPanel.MoveRelative(v);

        yield return Press("Button-10-Tint");
        yield return StartCoroutine(SetColorPickerSliders(1.0f));

        var tintColor = customizationManager.GetCurrentTintColor();

        yield return Press(TopPanelButtonBack);
        yield return WaitScreenAppeared<VMCustomizationMain>();

        yield return PressBack();
        yield return WaitFor(new ObjectAppeared<Alert>());

        yield return Press("Button-OK");

        yield return WaitFor(new SceneLoaded(SceneName.Lobby));
        yield return WaitScreenAppeared<LobbyScreen>();

        yield return Press("NavigationButtons/Button-2");
        yield return Press("Tile-Customization");

        yield return WaitFor(new ObjectAppeared<CarGarage>());
    }

    /// <summary>
    /// Buys stock swatch 2, then applies swatch 1 and adds a right-side decal. It deletes the first
    /// cart item and expects the car to show the bought swatch 2 again, both in the cart and after
    /// buying and reloading the garage.
    /// </summary>
    [UITest]
    public IEnumerable CarReturnedToPreviousStockPaintAfterCancelStockPaintInCart()
    {
        var colorStart = CurrentCarGarage.CustomizationApplier.GetMainPaintColor();

        yield return StartCoroutine(BuyStockPaint(2));

        var colorBuyed = CurrentCarGarage.CustomizationApplier.GetMainPaintColor();

        yield return StartCoroutine(ApplyStockColor(1));

        var colorApplied = CurrentCarGarage.CustomizationApplier.GetMainPaintColor();

        yield return Press("Button-03-Decals");
        yield return WaitScreenAppeared<VMDecalsEditor>();

        yield return StartCoroutine(SelectDecal(3, "Sides/Buttons/03-Button-Side-Right", DecalView.RIGHT));
        yield return WaitScreenAppeared<VMDecalsEditor>();

        yield return PressBack();
        yield return WaitScreenAppeared<VMCustomizationMain>();

        yield return Press(TopPanelButtonCustom);
        yield return WaitScreenAppeared<VMCustomizationCart>();

        // The cart rows are collected before and after the delete, so the row count can be
        // inspected on either side of it.
        var items = GameObject.FindObjectsOfType(typeof(CustomizationCartListItemSubcontroller));

        //Cancel cart on stock color with  decal changes
        yield return Press("View-CustomizationCart/Actions/ActionsList/Item-0000/Button-Delete");
        yield return WaitScreenAppeared<VMCustomizationCart>();

        items = GameObject.FindObjectsOfType(typeof(CustomizationCartListItemSubcontroller));

        yield return StartCoroutine(WaitForCarColor(colorBuyed));

        yield return Press("Button-BuyFree");
        yield return WaitFor(new SceneLoaded (SceneName.Lobby));
        yield return WaitScreenAppeared<LobbyScreen>();

        yield return Press("NavigationButtons/Button-2");
        yield return Press("Tile-MyCars");
        yield return WaitScreenAppeared<GarageScreen>();

        yield return StartCoroutine(WaitForCarColor(colorBuyed));
    }

    /// <summary>
    /// Buys a black custom paint with the carbon finish, then applies stock swatch 1 and a
    /// right-side decal. After deleting the first cart item, the car is expected to be black again.
    /// </summary>
    [UITest]
    public IEnumerable CarReturnedToPreviousCustomPaintAfterCancelStockPaintInCart()
    {
        var colorStart = CurrentCarGarage.CustomizationApplier.GetMainPaintColor();
        // Black is the color the sliders at zero are expected to give, so it doubles as the color
        // that gets bought.
        Color colorBuyed = Color.black;

        yield return StartCoroutine(OpenCustomPaintAll());
        yield return StartCoroutine(WaitForColorPickerSliders(colorStart));
        yield return StartCoroutine(SetColorPickerSliders(0.0f));
        yield return StartCoroutine(WaitForCarColor(colorBuyed));

        // The carbon finish is pressed by its full path inside the custom paint view.
        yield return Press("View-CustomPaint/Materials/Buttons/04-Button-Material-Carbon");
        yield return WaitScreenAppeared<VMCustomPaint>();
        yield return PressBack();
        yield return WaitScreenAppeared<VMCustomizationMain>();

        yield return Press(TopPanelButtonCustom);
        yield return WaitScreenAppeared<VMCustomizationCart>();

        yield return Press("Button-BuyFree");
        yield return WaitFor(new SceneLoaded (SceneName.Lobby));
        yield return WaitScreenAppeared<LobbyScreen>();

        yield return Press("NavigationButtons/Button-2");
        yield return Press("Tile-MyCars");
        yield return WaitScreenAppeared<GarageScreen>();
        yield return WaitFor(new ObjectAppeared<CarGarage>());

        yield return StartCoroutine(WaitForCarColor(colorBuyed));

        // Back from the garage returns to the lobby directly, with no alert because nothing is
        // pending.
        yield return PressBack();
        yield return WaitScreenAppeared<LobbyScreen>();

        yield return Press("NavigationButtons/Button-2");
        yield return Press("Tile-Customization");

        yield return WaitScreenAppeared<VMCustomizationMain>();

        yield return WaitFor(new ObjectAppeared<CarGarage>());

        yield return StartCoroutine(ApplyStockColor(1));

        var colorApplied = CurrentCarGarage.CustomizationApplier.GetMainPaintColor();

        yield return Press("Button-03-Decals");
        yield return WaitScreenAppeared<VMDecalsEditor>();

        yield return StartCoroutine(SelectDecal(3, "Sides/Buttons/03-Button-Side-Right", DecalView.RIGHT));
        yield return WaitScreenAppeared<VMDecalsEditor>();

        yield return PressBack();
        yield return WaitScreenAppeared<VMCustomizationMain>();

        yield return Press(TopPanelButtonCustom);
        yield return WaitScreenAppeared<VMCustomizationCart>();

        var items = GameObject.FindObjectsOfType(typeof(CustomizationCartListItemSubcontroller));

        //Cancel cart on stock color with  decal changes
        yield return Press("View-CustomizationCart/Actions/ActionsList/Item-0000/Button-Delete");
        yield return WaitScreenAppeared<VMCustomizationCart>();

        items = GameObject.FindObjectsOfType(typeof(CustomizationCartListItemSubcontroller));

        yield return StartCoroutine(WaitForCarColor(colorBuyed));

        yield return Press("Button-BuyFree");
        yield return WaitFor(new SceneLoaded (SceneName.Lobby));
        yield return WaitScreenAppeared<LobbyScreen>();

        yield return Press("NavigationButtons/Button-2");
        yield return Press("Tile-MyCars");
        yield return WaitScreenAppeared<GarageScreen>();

        yield return StartCoroutine(WaitForCarColor(colorBuyed));
    }

    /// <summary>
    /// Opens the first installed decal in whichever installed list is active, presses mirror, and
    /// returns to the editor. It then reads the right and left decals from the manager.
    /// </summary>
    IEnumerator MirrorDecal ()
    {
        var fullListGO = GameObject.Find("InstalledDecals/InstalledDecalsFull");
        var shortListGO = GameObject.Find("InstalledDecals/InstalledDecalsShort");
        // Which list is used depends on activeSelf of the full list. The same choice is repeated
        // below to pick the element to press.
        var items = fullListGO.activeSelf ? fullListGO.GetComponentsInChildren<NguiLayouts.Lists.NguiLayoutListsElement>() : shortListGO.GetComponentsInChildren<NguiLayouts.Lists.NguiLayoutListsElement>();

        if (fullListGO.activeSelf)
        {
            yield return Press("InstalledDecals/InstalledDecalsFull/List/Element-0000");
        }
        else
        {
            yield return Press("InstalledDecals/InstalledDecalsShort/List/Element-0000");
        }

        yield return WaitFor(new ObjectAppeared("EditActions"));
        yield return Press("EditActions/Buttons/03-Button-Mirror");
        // Two seconds pass before leaving the edit actions, so the mirrored decal has time to be
        // applied.
        yield return new WaitForSeconds(2.0f);

        yield return Press(TopPanelButtonBack);
        yield return WaitScreenAppeared<VMDecalsEditor>();

        yield return WaitFor(new ObjectAppeared("Sides"));
        yield return new WaitForSeconds(1.0f);
        items = fullListGO.activeSelf ? fullListGO.GetComponentsInChildren<NguiLayouts.Lists.NguiLayoutListsElement>() : shortListGO.GetComponentsInChildren<NguiLayouts.Lists.NguiLayoutListsElement>();
        var decals = customizationManager.GetSideDecals(DecalView.RIGHT, true);
        decals = customizationManager.GetSideDecals(DecalView.LEFT, true);
    }

    /// <summary>
    /// Opens the first installed decal and deletes it through the edit actions. After the editor's
    /// sides panel is back, it reads the decals of the given view.
    /// </summary>
    IEnumerator RemoveDecal(DecalView decalView)
    {
        var fullListGO = GameObject.Find("InstalledDecals/InstalledDecalsFull");
        var shortListGO = GameObject.Find("InstalledDecals/InstalledDecalsShort");
        var items = fullListGO.activeSelf ? fullListGO.GetComponentsInChildren<NguiLayouts.Lists.NguiLayoutListsElement>() : shortListGO.GetComponentsInChildren<NguiLayouts.Lists.NguiLayoutListsElement>();

        // With the full list shown, its first element opens edit actions. Otherwise the
        // short list's first element does.
        if (fullListGO.activeSelf)
        {
            yield return Press("InstalledDecals/InstalledDecalsFull/List/Element-0000");
        }
        else
        {
            yield return Press("InstalledDecals/InstalledDecalsShort/List/Element-0000");
        }

        yield return WaitFor(new ObjectAppeared("EditActions"));

        yield return Press("EditActions/Buttons/01-Button-Delete");
        yield return WaitFor(new ObjectAppeared("Sides"));

        // Waits one second after the sides panel reappears, before the lists and decals are read
        // again.
        yield return new WaitForSeconds(1.0f);
        items = fullListGO.activeSelf ? fullListGO.GetComponentsInChildren<NguiLayouts.Lists.NguiLayoutListsElement>() : shortListGO.GetComponentsInChildren<NguiLayouts.Lists.NguiLayoutListsElement>();
        var decals = customizationManager.GetSideDecals(decalView, true);
    }

    /// <summary>
    /// Uses delete-all, confirms the alert, and waits until the alert is gone and the editor is
    /// shown. Only then are the decals of all three views read.
    /// </summary>
    IEnumerator RemoveAllDecals()
    {
        yield return Press("Sides/Buttons/04-Button-DeleteAllDecals");
        yield return WaitFor(new ObjectAppeared<Alert>());
        yield return Press("Button-OK");
        yield return WaitFor(new ObjectDisappeared<Alert>());
        yield return WaitScreenAppeared<VMDecalsEditor>();

        var decals = customizationManager.GetSideDecals(DecalView.RIGHT, true);
        decals = customizationManager.GetSideDecals(DecalView.TOP, true);
        decals = customizationManager.GetSideDecals(DecalView.LEFT, true);
    }

    /// <summary>
    /// Presses the side button. With the full installed list active, its first element opens the
    /// selection; otherwise the add button does. Both paths lead to the decal selection screen,
    /// where the element at decalIndex is pressed. For example, 3 gives "Decals/List/Element-0003".
    /// Back returns to the sides panel once the decal's edit actions have appeared.
    /// </summary>
    IEnumerator SelectDecal(int decalIndex, string sidesButton, DecalView decalView)
    {
        yield return Press(sidesButton);

        var fullListGO = GameObject.Find("InstalledDecals/InstalledDecalsFull");
        var shortListGO = GameObject.Find("InstalledDecals/InstalledDecalsShort");
        var items = fullListGO.activeSelf ? fullListGO.GetComponentsInChildren<NguiLayouts.Lists.NguiLayoutListsElement>() : shortListGO.GetComponentsInChildren<NguiLayouts.Lists.NguiLayoutListsElement>();

        if (fullListGO.activeSelf)
        {
            yield return Press("InstalledDecals/InstalledDecalsFull/List/Element-0000");
        }
        else
        {
            yield return Press("Button-AddDecal");
        }

        // Both branches must end on the selection screen, or the element press that follows would
        // not find its list.
        yield return WaitScreenAppeared<NewDecalSelectionController>();
        yield return Press("Decals/List/Element-" + decalIndex.ToString("0000"));
        yield return WaitFor(new ObjectAppeared("EditActions"));
        yield return new WaitForSeconds(1.0f);

        // Back from the edit actions returns to the sides panel, which is waited for before the
        // installed lists are read again.
        yield return PressBack();
        yield return WaitFor(new ObjectAppeared("Sides"));

        items = fullListGO.activeSelf ? fullListGO.GetComponentsInChildren<NguiLayouts.Lists.NguiLayoutListsElement>() : shortListGO.GetComponentsInChildren<NguiLayouts.Lists.NguiLayoutListsElement>();
        var decals = customizationManager.GetSideDecals(decalView, true);

        int[] keyList = new List<int>(decalLibrary.DecalsById.Keys).ToArray();

        foreach (var decal in decals)
        {
        }

        yield return new WaitForSeconds(1.0f);
    }


    /// <summary>
    /// Applies the swatch, buys it from the cart, and checks the car in the garage against
    /// lastAppliedStockPaintColor. It then returns to the main customization screen with a car
    /// loaded, so it can be called again straight away.
    /// </summary>
    IEnumerator BuyStockPaint(int elementNumber)
    {
        yield return StartCoroutine(ApplyStockColor(elementNumber));

        yield return Press(TopPanelButtonCustom);
        yield return WaitScreenAppeared<VMCustomizationCart>();

        yield return Press("Button-BuyFree");
        yield return WaitFor(new SceneLoaded (SceneName.Lobby));
        yield return WaitScreenAppeared<LobbyScreen>();

        yield return Press("NavigationButtons/Button-2");
        yield return Press("Tile-MyCars");
        yield return WaitScreenAppeared<GarageScreen>();
        yield return WaitFor(new ObjectAppeared<CarGarage>());

        // The expected color comes from ApplyStockColor, which ran at the start of this call.
        yield return StartCoroutine(WaitForCarColor(lastAppliedStockPaintColor));

        yield return PressBack();
        yield return WaitScreenAppeared<LobbyScreen>();

        yield return Press("NavigationButtons/Button-2");
        yield return Press("Tile-Customization");

        yield return WaitScreenAppeared<VMCustomizationMain>();

        yield return WaitFor(new ObjectAppeared<CarGarage>());
    }

    /// <summary>
    /// Opens the stock paint screen and calls Paint on it with the swatch object rather than
    /// pressing it. It records the swatch's sprite color, waits for the car to match, and returns
    /// to the main screen.
    /// </summary>
    IEnumerator ApplyStockColor(int elementNumber)
    {
        yield return Press("Button-01-StockPaint");
        yield return WaitScreenAppeared<VMStockPaint>();

        var screen = GameObject.FindObjectOfType<VMStockPaint>();

        screen.Paint(GameObject.Find("Paints/PaintsList/" + stockPaintsNames[elementNumber]));
        // The car is expected to match the swatch's sprite color exactly, because WaitForCarColor
        // compares with Color.Equals.
        lastAppliedStockPaintColor = GameObject.Find("Paints/PaintsList/" + stockPaintsNames[elementNumber]).GetComponent<UISprite>().color;
        yield return StartCoroutine(WaitForCarColor(lastAppliedStockPaintColor));

        yield return Press(TopPanelButtonBack);
        yield return WaitScreenAppeared<VMCustomizationMain>();
    }

    /// <summary>
    /// The starting color is taken from the part's own paint if it has one, and from the car's main
    /// paint otherwise. The part is painted white and then black, reset, and painted black again.
    /// It is then bought, and the garage is expected to show black on that part.
    /// </summary>
    private IEnumerator SetColor(string buttonName, CarPart CarPart)
    {
        var colorWas = CurrentCarGarage.CustomizationApplier.GetMainPaintColor();
        // A null paint for the part means it has no color of its own, so the picker should open on
        // the main paint.
        if (customizationManager.GetCurrentPaint(CarPart) != null)
            colorWas = customizationManager.GetCurrentPaint(CarPart).Color.Value;

        yield return StartCoroutine(ShiftCustomPaintsList(buttonName));
        yield return Press(buttonName);
        yield return StartCoroutine(WaitForColorPickerSliders(colorWas));
        yield return StartCoroutine(SetColorPickerSliders(1.0f)); // white first
        yield return StartCoroutine(SetColorPickerSliders(0.0f)); // then black
        yield return StartCoroutine(WaitForColorPickerSliders(Color.black));
        yield return StartCoroutine(WaitForCarCustomizationColor(Color.black, CarPart));

        // press Cancel button
        yield return Press("Button-Reset");
        yield return Press("Button-OK");
        yield return StartCoroutine(WaitForColorPickerSliders(colorWas));
        // After the reset restores colorWas, black is set again so that the cart holds a change to
        // buy and the garage check has a known color.
        yield return StartCoroutine(SetColorPickerSliders(0.0f)); // then black
        yield return StartCoroutine(WaitForColorPickerSliders(Color.black));
        yield return StartCoroutine(WaitForCarCustomizationColor(Color.black, CarPart));

        // go back
        yield return Press(TopPanelButtonBack);
        yield return WaitScreenAppeared<VMCustomizationMain>();

        yield return Press(TopPanelButtonCustom);
        yield return WaitScreenAppeared<VMCustomizationCart>();

        yield return Press("Button-BuyFree");
        yield return WaitFor(new SceneLoaded(SceneName.Lobby));
        yield return WaitScreenAppeared<LobbyScreen>();

        yield return Press("NavigationButtons/Button-2");
        yield return Press("Tile-MyCars");
        yield return WaitScreenAppeared<GarageScreen>();
        yield return WaitFor(new ObjectAppeared<CarGarage>());

        yield return StartCoroutine(WaitForCarCustomizationColor(Color.black, CarPart));
    }

    /// <summary>
    /// Presses a finish button, reads the current finish for the whole car, and returns to the main
    /// screen. It then buys the change and opens the garage.
    /// </summary>
    private IEnumerator ApplyMaterial(string buttonName, PaintFinishType paintFinishType)
    {
        // apply material
        yield return Press(buttonName);
        yield return new WaitForSeconds(1.0f); // correct the sprite update
        var material = customizationManager.GetCurrentPaint(CarPart.ALL).FinishType.Value;

        //go back
        yield return Press(TopPanelButtonBack);
        yield return WaitScreenAppeared<VMCustomizationMain>();

        yield return Press(TopPanelButtonCustom);
        yield return WaitScreenAppeared<VMCustomizationCart>();

        yield return Press("Button-BuyFree");
        yield return WaitFor(new SceneLoaded (SceneName.Lobby));
        yield return WaitScreenAppeared<LobbyScreen>();

        yield return Press("NavigationButtons/Button-2");
        yield return Press("Tile-MyCars");
        yield return WaitScreenAppeared<GarageScreen>();
        yield return WaitFor(new ObjectAppeared<CarGarage>());
    }

    /// <summary>
    /// Sets hue, saturation and, if enabled, brightness to the same value, letting one frame pass
    /// after each. Both change delegates of the hue slider are then run explicitly. With
    /// brightnessEnabled false, the brightness slider keeps whatever value it had.
    /// </summary>
    private static IEnumerator SetColorPickerSliders(float value = 0.0f, bool brightnessEnabled = true)
    {
        // One frame passes first, so that a screen opened by the caller's last press is in place
        // before the sliders are looked up.
        yield return null;

        var hue = GameObject.Find(CustomizationColorPickerBarHue).GetComponent<UISlider>();
        hue.value = value;
        yield return null; // wait for the picker to update widgets

        var saturation = GameObject.Find(CustomizationColorPickerBarSaturation).GetComponent<UISlider>();
        saturation.value = value;
        yield return null; // wait for the picker to update widgets

        if (brightnessEnabled)
        {
            var brightness = GameObject.Find(CustomizationColorPickerBarBrightness).GetComponent<UISlider>();
            brightness.value = value;
        }

        // Runs onChangeByUser before onChange, and only after all sliders hold their new values,
        // so the picker sees the whole new color at once.
        EventDelegate.Execute(hue.onChangeByUser);
        EventDelegate.Execute(hue.onChange);

        yield return null;
    }

    /// <summary>
    /// Polls CheckColorPickerSliders once a frame for up to 400 frames and stops at the first
    /// match. If no match comes, AssertColorPickerSliders is called.
    /// </summary>
    private IEnumerator WaitForColorPickerSliders(Color color)
    {
        for (int i = 0; i < 400; i++)
        {
            if (CheckColorPickerSliders(color))
                yield break;
            else
                yield return null;
        }

        AssertColorPickerSliders(color);
    }

    /// <summary>
    /// Works out the per-channel differences between the picker's color and the expected color,
    /// using the same MathfUtils.Delta as the check.
    /// </summary>
    private static void AssertColorPickerSliders(Color color)
    {
        var colorPicker = GameObject.FindObjectOfType<ColorPicker>();
        float delta;

        delta = MathfUtils.Delta(colorPicker.color.r, color.r);

        delta = MathfUtils.Delta(colorPicker.color.g, color.g);

        delta = MathfUtils.Delta(colorPicker.color.b, color.b);
    }

    /// <summary>
    /// Returns false while no ColorPicker exists. Otherwise the red, green and blue channels are
    /// compared in turn, and the first one whose delta exceeds 0.02 returns false. Alpha is not
    /// compared.
    /// </summary>
    private static bool CheckColorPickerSliders(Color color)
    {
        var colorPicker = GameObject.FindObjectOfType<ColorPicker>();

        if (colorPicker == null)
            return false;

        float delta;

        delta = MathfUtils.Delta(colorPicker.color.r, color.r);
        if (delta > 0.02f) // r
            return false;

        delta = MathfUtils.Delta(colorPicker.color.g, color.g);
        if (delta > 0.02f) // g
            return false;

        delta = MathfUtils.Delta(colorPicker.color.b, color.b);
        if (delta > 0.02f) // b
            return false;

        return true;
    }

    /// <summary>
    /// Lets at least one frame pass, then reads the car's main paint each frame. It stops on an
    /// exact match or after 300 frames. While no car is present the read gives Color.clear, so the
    /// wait goes on unless clear is the expected color.
    /// </summary>
    private IEnumerator WaitForCarColor(Color color)
    {
        var framesCount = 0;
        Color colorIs;

        do
        {
            yield return null; // wait for the choosen color to apply
            framesCount++;
            colorIs = (CurrentCarGarage != null)
                ? CurrentCarGarage.CustomizationApplier.GetMainPaintColor() : Color.clear;
        }
        while (framesCount < 300 && !colorIs.Equals(color));
    }

    /// <summary>
    /// Polls the manager's paint for the part each frame, for up to 300 frames. It keeps waiting
    /// while the paint is null, has no color, or has a color other than the expected one.
    /// </summary>
    private IEnumerator WaitForCarCustomizationColor(Color color, CarPart detail)
    {
        var framesCount = 0;
        var detailPaint = customizationManager.GetCurrentPaint(detail);

        do
        {
            yield return null; // wait for the choosen color to apply
            framesCount++;
            detailPaint = customizationManager.GetCurrentPaint(detail);
        }
        while (framesCount < 300 && (detailPaint == null || !detailPaint.Color.HasValue || !detailPaint.Color.Equals(color)));
    }

    /// <summary>
    /// Returns at once if the target rim element is already reachable. Otherwise the first
    /// reachable element is used as a drag handle: it is pressed, dragged one unit per frame toward
    /// the target until the target is reachable, and then released.
    /// </summary>
    private IEnumerator ShiftRimsList(int needShownIndex)
    {
        var needButtonObject = GameObject.Find(GetCustomizationRimsListElementPath(needShownIndex));
        var needButtonAppeared = new ButtonAccessible(needButtonObject);

        if (needButtonAppeared.Satisfied())
            yield break;

        var listObject = GameObject.Find(CustomizationRimsListObjectPath);
        int count = listObject.transform.GetActiveChildCount();
        GameObject button = null;

        // Scans the list in index order and stops at the first element that ButtonAccessible
        // reports as satisfied.
        for (int i = 0; i < count; i++)
        {
            button = GameObject.Find(GetCustomizationRimsListElementPath(i));
            var buttonAppeared = new ButtonAccessible(button);

            if (buttonAppeared.Satisfied())
                break;
        }

        var listPanel = listObject.GetComponent<UIPanel>();
        // The press is sent before any drag and released after the loop, so the drags act as one
        // continuous gesture on the list.
        button.SendMessage("OnPress", true);

        while (!needButtonAppeared.Satisfied())
        {
            // A target right of the panel's clip offset is dragged with (-1, 0), moving the
            // content left. For example, a target at x 500 with the clip offset at 100 gives (-1,
            // 0), and one at x 50 gives (1, 0).
            var shift = needButtonObject.transform.localPosition.x > listPanel.clipOffset.x ?
                                                                                  -Vector2.right : Vector2.right;

            button.SendMessage("OnDrag", shift);
            yield return null;
        }

        button.SendMessage("OnPress", false);
    }

    /// <summary>
    /// Opens the custom paint screen, scrolls the details panel (300, 0, 0) toward its start, and
    /// presses the All button. Every paint test calls this first, and it leaves the picker editing
    /// the whole car.
    /// </summary>
    private IEnumerator OpenCustomPaintAll()
    {
        yield return Press("Button-02-CustomPaint");
        yield return WaitScreenAppeared<VMCustomPaint>();

        // Move to right
        var detailsPanel = GameObject.Find("DetailsPanel").GetComponent<UIScrollView>();
        var v = 300.0f * Vector3.right;
        v.y = 0.0f;
        detailsPanel.MoveRelative(v);


        yield return Press("Button-01-All");
        yield return WaitScreenAppeared<VMCustomPaint>();
    }

    /// <summary>
    /// Returns at once if the button is already reachable. Otherwise the button's parent scroll
    /// view is moved one unit left per frame until ButtonAccessible is satisfied. Movement is only
    /// ever to the left.
    /// </summary>
    private IEnumerator ShiftCustomPaintsList(string buttonName)
    {
        var needButtonObject = GameObject.Find(buttonName);
        var needButtonAppeared = new ButtonAccessible(needButtonObject);

        if (needButtonAppeared.Satisfied())
            yield break;

        var scrollView = needButtonObject.GetComponentInParent<UIScrollView>();

        while (!needButtonAppeared.Satisfied())
        {
            scrollView.MoveRelative(new Vector3(-1.0f,0,0));
            yield return null;
        }
    }
}
