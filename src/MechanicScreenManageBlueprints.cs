/*
 * Runs the mechanic's blueprint workflow across three pages: choose a blueprint from the list,
 * choose a car if more than one owned car matches it, then send an analyse, redraw or upgrade
 * request and show the result. Init must run before Load: Init injects services, wires the control
 * panel and spawns improver counters, while Load subscribes to list selection and fills the list.
 * currentPage records the visible stage for back handling, and modifyTypeChoosen picks which
 * server request is made. Server results are shown through compare or normal animations while
 * input is locked, and OnResultDone either raises OnStateOver or returns to the list.
 */
using System;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;

public class MechanicScreenManageBlueprints : MonoBehaviour
{
    /// <summary>
    /// Injected fields are filled by DependencyInjector.Inject in Init and stay null until then.
    /// </summary>
    [Inject] Settings settings;
    [Inject] SpriteManager spriteManager;
    [Inject] MechanicManager mechanicManager;
    [Inject] UIManager uiManager;
    [Inject] PriceManager priceManager;

    [SerializeField] private FlipPage pages = null;

    [Header("Blocks' list")]
    [SerializeField] private MechanicScreenManageList list = null;

    [Header("Car selection")]
    [SerializeField] private ToggleGroup carSelection = null;
    [SerializeField] private CarTile carTilePrefab = null;
    [SerializeField] private Text selectedCarBrandName = null;
    [SerializeField] private Text selectedCarName = null;

    [Header("improvers")]
    [SerializeField] private RectTransform improverRoot = null;
    /// <summary>
    /// Serves as a clone template and is hidden after SpawnImprovers, so only the clones stay
    /// visible.
    /// </summary>
    [SerializeField] private RectTransform improverPrefab;

    private Page currentPage;

    Planimator animator;
    MechanicScreenStatusBar statusBar;
    MechanicScreenControlPanel controlPanel;
    MechanicInventory inventory;

    public event Action OnStateOver;

    /// <summary>
    /// Null means analyse; the redraw and upgrade buttons set it to the blueprint's redraw or
    /// upgrade type, which ChooseResultPageRequest then uses to look up an improver.
    /// </summary>
    UpgradeBlueprintImproverType? modifyTypeChoosen;
    PlayerCar selectedCar;

    /// <summary>
    /// initialBlueprint is captured when a request starts so results compare against it.
    /// newBlueprint is set only by a non-null upgrade or redraw result, and once set it makes
    /// OnResultDone end the state instead of returning to the list.
    /// </summary>
    InventoryItem initialBlueprint;
    InventoryItem newBlueprint;

    public List<RectTransform> UITest()
    {
        return pages.Pages;
    }

    /// <summary>
    /// Next stays disabled until a car-selection page enables it.
    /// </summary>
    public void Init(Planimator animator, MechanicScreenControlPanel bpPanel, MechanicInventory inventory, MechanicScreenStatusBar statusBar)
    {
        DependencyInjector.Inject(this);

        this.animator = animator;
        this.inventory = inventory;
        this.statusBar = statusBar;

        currentPage = Page.BlueprintList;

        controlPanel = bpPanel;
        controlPanel.Init(inventory);
        controlPanel.Buttons_BpOptions(OnAnalyseCurrent, OnRedrawCurrent, OnUpgradeCurrent);
        controlPanel.Buttons_BpOptions_Disable();
        controlPanel.Buttons_Next_Enable(false);

        SpawnImprovers();
    }

    /// <summary>
    /// Returns true when this screen consumes the back press. Presses during page animation are
    /// swallowed, Result finishes the result, and CarSelection goes back to page 0. False lets the
    /// caller handle the press.
    /// </summary>
    public bool OverrideBack()
    {
        if (pages.Animating)
            return true;
        switch (currentPage)
        {
            case Page.Result:
                OnResultDone();
                return true;
            case Page.CarSelection:
                ResetBackToManageList();
                pages.GoToPage(0);
                return true;
            case Page.BlueprintList:
            default:
                return false; 
        }
    }

    public IEnumerator Load()
    {
        statusBar.Refresh(LocalizationExtensions.Localize("btnLabelMechanic"), LocalizationExtensions.Localize("labelCrewMechanicStatusBarSelectBp"));

        list.BpSelected += OnSmallBpSelected;
        yield return StartCoroutine(list.Setup(inventory)); ;
    }

    /// <summary>
    /// Creates one tile per entry with the improver sprite and an "x" count label, so a count of 3
    /// shows "x3".
    /// </summary>
    private void SpawnImprovers()
    {
        foreach (var items in inventory.TotalImproversCount)
        {
            var improver = GameObject.Instantiate(improverPrefab);
            improver.SetParent(improverRoot, false);
            improver.GetComponentInChildren<Image>().sprite = spriteManager.GetImpoverSprite(items.Key);
            improver.GetComponentInChildren<Text>().text = "x" + items.Value;
            improver.gameObject.SetActive(true);
        }
        improverPrefab.gameObject.SetActive(false);
    }

    #region Button Options
    /// <summary>
    /// Analyse clears the modify type so the analyse branch runs, and it skips any funds check.
    /// </summary>
    private void OnAnalyseCurrent()
    {
        modifyTypeChoosen = null;
        ShowCarsSelectionPage();
    }

    /// <summary>
    /// ShowCarsSelectionPage runs only as the CheckFunds callback, so car selection follows a
    /// successful funds check.
    /// </summary>
    private void OnRedrawCurrent()
    {
        modifyTypeChoosen = list.SelectedModel.UpgradeBlueprint.GetBpRedrawType();
        Price price = mechanicManager.BlueprintModifyPrice(list.SelectedModel.UpgradeBlueprint);
        priceManager.CheckFunds(price, ShowCarsSelectionPage);
    }

    private void OnUpgradeCurrent()
    {
        modifyTypeChoosen = list.SelectedModel.UpgradeBlueprint.GetBpUpgradeType();
        Price price = mechanicManager.BlueprintUpgradePrice(list.SelectedModel.UpgradeBlueprint);
        priceManager.CheckFunds(price, ShowCarsSelectionPage);
    }
    #endregion

    private void OnSmallBpSelected(InventoryItem item)
    {
        UpgradeBlueprint model = item.UpgradeBlueprint;
        controlPanel.Blueprint.Init(item);
        controlPanel.Buttons_BpOptions_Enable(model);
    }

    /// <summary>
    /// Looks up the player's cars matching the blueprint's stock car id. With exactly one match the
    /// selection page is skipped and the result page opens directly.
    /// </summary>
    private void ShowCarsSelectionPage()
    {
        int carId = list.SelectedModel.UpgradeBlueprint.CarId;
        List<PlayerCar> cars = settings.Profile.PlayerCars.GetAllCarsByStockId(carId);

        if (cars.Count == 1)
        {
            selectedCar = cars.First();
            ShowResultPage();
            return;
        }
        currentPage = Page.CarSelection;

        // Clears old tiles so that reopening the page does not duplicate them.
        carSelection.transform.DestroyChildren();
        var tiles = new List<CarTile>(cars.Count);
        foreach (var car in cars)
        {
            var tile = GameObject.Instantiate(carTilePrefab);
            tile.Rect.SetParent(carSelection.transform, false);
            tile.Init(car);
            tile.DisableStatusMarks();
            tile.Toggle.group = carSelection;
            tile.Toggle.onValueChanged.AddListener(v => ApplyCarSelected(v, car));
            tiles.Add(tile);
        }

        // Preselects the current car if it matches, otherwise the first tile. Setting isOn fires
        // ApplyCarSelected, so selectedCar is set before Next can be pressed.
        bool contains = cars.Contains(settings.Profile.PlayerCars.CurrentCar);
        if (contains == true)
            tiles.Find(i => i.PlayerCar == settings.Profile.PlayerCars.CurrentCar).Toggle.isOn = true;
        else
            tiles.First().Toggle.isOn = true;

        pages.NextPage();

        controlPanel.Buttons_Next(ShowResultPage);
        controlPanel.Buttons_Next_Enable(true);
        statusBar.Refresh(LocalizationExtensions.Localize("btnLabelMechanic"), LocalizationExtensions.Localize("labelCrewMechanicStatusBarSelectBp"), LocalizationExtensions.Localize("labelCrewMechanicStatusBarSelectCar"));
    }

    /// <summary>
    /// Clears the chosen car and tiles, then reattaches and re-enables the option buttons for the
    /// blueprint that is still selected in the list.
    /// </summary>
    private void ResetBackToManageList()
    {
        currentPage = Page.BlueprintList;
        selectedCar = null;
        carSelection.transform.DestroyChildren();
        controlPanel.Buttons_BpOptions(OnAnalyseCurrent, OnRedrawCurrent, OnUpgradeCurrent);
        controlPanel.Buttons_BpOptions_Enable(list.SelectedModel.UpgradeBlueprint);
    }

    /// <summary>
    /// Only a toggle turning on is handled; the off event from the previously selected toggle is
    /// ignored. A car with short model name X and custom name Red is shown as X "Red".
    /// </summary>
    private void ApplyCarSelected(bool val, PlayerCar car)
    {
        if (val == true)
        {
            selectedCar = car;
            controlPanel.Buttons_Next_Enable(carSelection.AnyTogglesOn());

            selectedCarBrandName.text = LocalizationExtensions.Localize("brand_" + selectedCar.StockCar.BrandId);
            selectedCarName.text = selectedCar.StockCar.ShortModelName;
            if (string.IsNullOrEmpty(selectedCar.Name) == false)
                selectedCarName.text += " \"" + selectedCar.Name + "\"";
        }
    }

    /// <summary>
    /// After the "Result" animation, both earlier pages are hidden and input is locked before the
    /// upgrade animation and the request.
    /// </summary>
    private void ShowResultPage()
    {
        currentPage = Page.Result;
        controlPanel.Buttons_HideAll();
        statusBar.Refresh(LocalizationExtensions.Localize("btnLabelMechanic"), LocalizationExtensions.Localize("labelCrewMechanicStatusBarWorkCompleted"));

        // Input stays locked from here until the server reply and the compare or normal animation
        // finish, or until the request fails; the success and failure handlers release it.
        animator.Play("Result", () =>
        {
            pages.Pages[0].gameObject.SetActive(false);
            pages.Pages[1].gameObject.SetActive(false);
            var inputLock = uiManager.LockInput();
            controlPanel.Blueprint.Anim_Upgrade(() => ChooseResultPageRequest(inputLock));
        });
    }

    private void ChooseResultPageRequest(UIManager.InputLock inputLock)
    {
        initialBlueprint = list.SelectedModel;

        // An analyse response without a blueprint yields a null item, which leads to the
        // no-new-blueprint path.
        if (modifyTypeChoosen.HasValue == false)
        {
            mechanicManager.AnalyzeBlueprint(list.SelectedModel, selectedCar, response =>
            {
                InventoryItem resultItem = null;

                if (response.Blueprint != null)
                {
                    resultItem = new InventoryItem
                    {
                        UpgradeBlueprint = response.Blueprint,
                    };
                }
                StartCoroutine(OnAnalyseSucces(resultItem, inputLock));
            }, e =>
            {
                inputLock.Unlock();
                // Non-network errors attach OnStateOver's current handlers to the alert's close,
                // so closing it ends the state. Network errors leave the screen where it is.
                if (ErrorHandler.IsNetworkError(e) == false)
                    uiManager.Alert.OnClosed += OnStateOver;
            });
        }
        else
        {
            // The improver is keyed by the pair of improver type and the selected car's stock id.
            var requirement = new KeyValuePair<UpgradeBlueprintImproverType, int>(modifyTypeChoosen.Value, selectedCar.StockCar.Id);
            var imporver = inventory.OneImproverForCar[requirement];
            mechanicManager.ModifyOrUpgradeBlueprint(list.SelectedModel, imporver, selectedCar, resp =>
            {
                StartCoroutine(OnUpgradeBpSucess(resp.InventoryItem, inputLock));
            }, e =>
            {
                inputLock.Unlock();
                if (ErrorHandler.IsNetworkError(e) == false)
                    uiManager.Alert.OnClosed += OnStateOver;
            });
        }
    }

    /// <summary>
    /// Waits two frames before changing the panel. With no result, an OK button returns to the
    /// list, and the original blueprint's tooltip is shown with redo disabled after the normal
    /// animation. With a result, a redraw-result button rechecks funds and folds back into
    /// ShowResultPage. newBlueprint is not set, so OnResultDone returns to the list.
    /// </summary>
    private IEnumerator OnAnalyseSucces(InventoryItem item, UIManager.InputLock inputLock)
    {
        yield return new WaitForEndOfFrame();

        yield return new WaitForEndOfFrame();
        if (item == null)
        {
            controlPanel.Buttons_Claim(OnResultDone, LocalizationExtensions.Localize("ok"));
            controlPanel.TooltipPanel.Hide();
            controlPanel.Blueprint.Anim_Normal(() =>
            {
                controlPanel.TooltipPanel.Show(initialBlueprint, selectedCar, RedoBlueprint, "labelCrewMechanic_Tooltip_TopBlueprint", false);
                inputLock.Unlock();
            });
        }
        // or we get new blueprint
        else
        {
            controlPanel.Button_RedrawResult(() =>
            {
                modifyTypeChoosen = list.SelectedModel.UpgradeBlueprint.GetBpRedrawType();
                var priceValue = mechanicManager.BlueprintModifyPrice(list.SelectedModel.UpgradeBlueprint);
                priceManager.CheckFunds(priceValue, () => controlPanel.FoldAnimation(ShowResultPage));
            }, initialBlueprint);

            StartCoroutine(ShowCompareAnimation(item, inputLock, enableRedoButton: false));
        }
    }

    /// <summary>
    /// A null result is handled as in OnAnalyseSucces. A new print is stored in newBlueprint, so
    /// claiming ends the state, and the compare shows redo enabled.
    /// </summary>
    private IEnumerator OnUpgradeBpSucess(InventoryItem newPrint, UIManager.InputLock inputLock)
    {
        yield return new WaitForEndOfFrame();

        yield return new WaitForEndOfFrame();
        if (newPrint == null)
        {
            controlPanel.Buttons_Claim(OnResultDone, LocalizationExtensions.Localize("ok"));
            controlPanel.TooltipPanel.Hide();
            controlPanel.Blueprint.Anim_Normal(() =>
            {
                controlPanel.TooltipPanel.Show(initialBlueprint, selectedCar, RedoBlueprint, "labelCrewMechanic_Tooltip_TopBlueprint", false);
                inputLock.Unlock();
            });
            yield break;
        }
        this.newBlueprint = newPrint;

        controlPanel.Buttons_Claim(OnResultDone);
        StartCoroutine(ShowCompareAnimation(newPrint, inputLock));
    }

    /// <summary>
    /// The tooltip shows the new item after the compare animation. The lock is released only when
    /// one is passed; the redo path passes none because it unlocks on its own.
    /// </summary>
    private IEnumerator ShowCompareAnimation(InventoryItem newItem, UIManager.InputLock inputLock = null, bool enableRedoButton = true)
    {
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        controlPanel.ShowCompareAnimation(initialBlueprint, newItem, () =>
        {
            controlPanel.TooltipPanel.Show(newItem, selectedCar, RedoBlueprint, null, enableRedoButton);
            if (inputLock != null)
                inputLock.Unlock();
        });
    }

    /// <summary>
    /// Redo checks RedoPrice funds, locks input, disables the redo button, then folds and animates
    /// before sending the request on newBlueprint. The compare still starts from initialBlueprint,
    /// so each redo result is compared with the original.
    /// </summary>
    private void RedoBlueprint()
    {
        priceManager.CheckFunds(mechanicManager.RedoPrice, () =>
        {
            var inputLock = uiManager.LockInput();
            controlPanel.TooltipPanel.EnableRedoButton(false);
            controlPanel.FoldAnimation(() =>
            {
                controlPanel.Blueprint.Anim_Upgrade(() =>
                {
                    mechanicManager.RedoBlueprint(newBlueprint, selectedCar, redoResp =>
                    {
                        inputLock.Unlock();
                        StartCoroutine(ShowCompareAnimation(redoResp.InventoryItem));
                    }, e =>
                    {
                        inputLock.Unlock();
                        if (ErrorHandler.IsNetworkError(e) == false)
                            uiManager.Alert.OnClosed += OnStateOver;
                    });
                });
            });
        });
    }

    /// <summary>
    /// Without a new blueprint, the panel resets to the single initial print under an input lock
    /// and jumps to page 0 without animation. The lock is released when the "Manage" animation
    /// ends.
    /// </summary>
    private void OnResultDone()
    {
        if (newBlueprint != null)
        {
            OnStateOver.Fire();
            return;
        }

        var inputLock = uiManager.LockInput();
        controlPanel.ResetToOnePrint(initialBlueprint, () =>
        {
            controlPanel.TooltipPanel.Hide();
            ResetBackToManageList();
            pages.GoToPageImmediate(0);
            animator.Play("Manage", () => inputLock.Unlock());
        });
    }

    /// <summary>
    /// BlueprintList matches page index 0, which ResetBackToManageList and GoToPage(0) rely on.
    /// </summary>
    private enum Page
    {
        BlueprintList = 0,
        CarSelection = 1,
        Result = 2,
    }
}
