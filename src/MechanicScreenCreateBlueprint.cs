/*
 * Runs the flow for creating an upgrade blueprint for the current car. The player either requests
 * a random blueprint through the mechanic manager, or spends a wild card and picks its type, an
 * upgrade category and a unit across the pages of a FlipPage. Init must run first: it injects
 * dependencies, wires the toggle listeners and shows the start state. Each choice is stored in
 * `selected` and mirrored in the control panel's blueprint preview, and each page's Update method
 * rebinds the panel's Next button to the following page. The result step locks input, plays the
 * animations, sends the request or reuses a stored response, then shows the blueprint and sets
 * `stateOver`; OnStateOver tells listeners that the flow has ended.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using Thrift.Collections;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using System.Text;

public class MechanicScreenCreateBlueprint : MonoBehaviour {
    /// <summary>
    /// A null field means that step has not been chosen yet, and `new SelectedOptions()` clears all
    /// three. Later steps read `.Value` on earlier fields, so they rely on the Next button staying
    /// disabled until the previous page has a toggle on.
    /// </summary>
    public struct SelectedOptions {
        public WildCardType? WildCard;
        public UpgradeCategory? UpgradeCategory;
        public UpgradeUnit? Unit;
    }

    // model, immutable
    [Inject]
    UIManager uiManager;
    [Inject]
    Settings settings;
    [Inject]
    MarketManager marketManager;
    [Inject]
    MechanicManager mechanicManager;
    [Inject]
    SpriteManager spriteManager;
    [Inject]
    PriceManager priceManager;

    // view outputed by prefab builder
    [SerializeField] MechanicScreenCreateBlueprintAnimator blueprintAnimator;
    [SerializeField] FlipPage flipPage;

    [Header("Step 0 - Random or Wild Card")]
    [SerializeField] Color disabledColor;
    [SerializeField] WildCardView[] step0_WildCardView;

    [Header("Step 1 - Blueprint type")]
    [SerializeField] Toggle step1Blue;
    [SerializeField] Toggle step1Yellow;
    [SerializeField] Toggle step1Black;
    [SerializeField] ToggleGroup step1Toggles;
    [SerializeField] WildCardView[] step1_WildCardView;
    [SerializeField] public Text step1BpTypeTips;

    [Header("Step 2 - Category type - UpgradeCategoryTile is expected in children")]
    [SerializeField] ToggleGroup step2CategoryRoot;
    [SerializeField] public Text step2CategoryTips;

    [Header("Step 2 - Category type - UpgradeUnitTile is expected in children")]
    [SerializeField] ToggleGroup step3UnitsRoot;
    [SerializeField] public Text step3UnitTips;

    // controller residents
    Planimator animator;
    Text step1BlueText;
    Text step1YellowText;
    Text step1BlackText;
    UpgradeCategoryTile[] step2Categories;
    UpgradeUnitTile[] step3UnitCache;
    MechanicScreenControlPanel controlPanel;
    MechanicInventory inventory;
    /// <summary>
    /// The player's current choices, cleared whenever the start state is shown.
    /// </summary>
    SelectedOptions selected;
    // used to prevent subsequents requests to server
    [NonSerialized]            // thrift description not recognized in serialization and brings warnings
    CrewMechanicCreateBlueprintResponse createRandomResponse;
    /// <summary>
    /// Set once a blueprint is displayed; after that OverrideBack returns false, so the caller
    /// handles back itself.
    /// </summary>
    bool stateOver;
    /// <summary>
    /// Per category, the units returned by RequestTopUpgradedUnits. Each category is fetched only
    /// once while this component lives, and a selected unit found here gets the warning tip.
    /// </summary>
    Dictionary<UpgradeCategory, THashSet<UpgradeUnit>> topBpsInstalled = new Dictionary<UpgradeCategory, THashSet<UpgradeUnit>>();
    public event Action OnStateOver;


    // MAIN INIT

    public void Init(Planimator animator, MechanicScreenControlPanel controlPanel, MechanicInventory inventory, MechanicScreenStatusBar statusBar) {
        DependencyInjector.Inject(this);
        this.animator = animator;
        this.controlPanel = controlPanel;
        this.inventory = inventory;
        StatusBar = statusBar;

        controlPanel.Init(inventory);
        controlPanel.Blueprint.SetToUnknownState(settings.Profile.PlayerCars.CurrentCar.StockCar);

        InitPage0_RandomOrWildCard();
        InitPage1_BpTypePage(inventory);
        InitPage2_CategoryPage();
        InitPage3_UnitPage();
        UpdateStep0_RandomOrWildCard();
    }

    /// <summary>
    /// Returns true when it consumed the back action by flipping one page back. The page whose
    /// controls are refreshed is chosen from CurrentPage as read after PrevPage: 1 shows the start
    /// state, 2 the card type page and 3 the category page.
    /// </summary>
    public bool OverrideBack() {
        if(stateOver) {
            return false;
        }

        if(flipPage.CurrentPage != 0) {
            flipPage.PrevPage(null);

            if(flipPage.CurrentPage == 1) {
                UpdateStep0_RandomOrWildCard();
            }
            if(flipPage.CurrentPage == 2) {
                UpdateWildCardTypePage();
            }
            if(flipPage.CurrentPage == 3) {
                UpdateCategoryPage();
            }

            return true;
        }

        return false;
    }

    /// <summary>
    /// Storing the response makes the later SendRequest show its blueprint instead of calling
    /// ApplyWildCard.
    /// </summary>
    public void ShowResultPage(InventoryItem item, CrewMechanicCreateBlueprintResponse resp) {
        createRandomResponse = resp;
        ShowResultState();
    }



    // PAGE 0 - RANDOM OR WILDCARD

    void UpdateWildCardView(WildCardView[] views) {
        foreach(var view in views) {
            int wildCardAmt = inventory.WildCardsCount[view.CardType];
            view.Text.text = "x" + wildCardAmt;

            if(wildCardAmt == 0) {
                view.Text.color = disabledColor;
                view.Image.color = disabledColor;
            }
        }
    }

    void InitPage0_RandomOrWildCard() {
        UpdateWildCardView(step0_WildCardView);
    }



    // PAGE 1 - Use wild card

    void InitPage1_BpTypePage(MechanicInventory inventory) {
        UpdateWildCardView(step1_WildCardView);

        // A card type the player holds none of cannot be picked; for example, zero black cards
        // leaves the black toggle not interactable.
        step1Blue.interactable = !(inventory.WildCardsCount[WildCardType.BLUEPRINT_BLUE] == 0);
        step1Yellow.interactable = !(inventory.WildCardsCount[WildCardType.BLUEPRINT_YELLOW] == 0);
        step1Black.interactable = !(inventory.WildCardsCount[WildCardType.BLUEPRINT_BLACK] == 0);

        // The listeners fire when a toggle turns on and when it turns off. ApplyBpTypeToggle
        // records only the on case, but it refreshes the page in both, so Next follows
        // AnyTogglesOn.
        step1Blue.onValueChanged.AddListener(val => ApplyBpTypeToggle(val, WildCardType.BLUEPRINT_BLUE));
        step1Yellow.onValueChanged.AddListener(val => ApplyBpTypeToggle(val, WildCardType.BLUEPRINT_YELLOW));
        step1Black.onValueChanged.AddListener(val => ApplyBpTypeToggle(val, WildCardType.BLUEPRINT_BLACK));
    }

    /// <summary>
    /// Each card type toggle is expected to have a child named "Layout-Count". Without it, Find
    /// returns null and the `.gameObject` access throws.
    /// </summary>
    public void HideWildCardCounters() {
        step1Blue.transform.Find("Layout-Count").gameObject.SetActive(false);
        step1Yellow.transform.Find("Layout-Count").gameObject.SetActive(false);
        step1Black.transform.Find("Layout-Count").gameObject.SetActive(false);
    }



    // PAGE 2 - Category

    void InitPage2_CategoryPage() {
        // population of step 2 elements
        step2Categories = step2CategoryRoot.GetComponentsInChildren<UpgradeCategoryTile>();
        foreach(var tile in step2Categories) {
            // In C# 5 and later each foreach iteration has its own `tile`, so each listener passes
            // its own tile's category.
            tile.Toggle.onValueChanged.AddListener(val => ApplyCategoryToggle(val, tile.Category));
        }

    }



    // PAGE 3 - UnitsPage

    void InitPage3_UnitPage() {
        // population of step 3 elements
        step3UnitCache = step3UnitsRoot.GetComponentsInChildren<UpgradeUnitTile>();
        foreach(var tile in step3UnitCache) {
            tile.Toggle.onValueChanged.AddListener(val => ApplyUnitToggle(val, tile.Unit));
        }
    }

    /// <summary>
    /// Index `i` is cast to UpgradeUnit, so the unit tiles under step3UnitsRoot must follow the
    /// enum order: tile 0 stands for unit value 0, and so on. Only units the stock car has for
    /// `category` are shown. The card type's numeric value picks the tile background from
    /// InventoryItemTile.BackgroundColor.
    /// </summary>
    public void UpdateUnitsIcons(UpgradeCategory category, WildCardType type) {
        for(int i = 0; i < step3UnitCache.Length; ++i) {
            UpgradeUnit unit = (UpgradeUnit)i;

            bool isInstalled = settings.Profile.PlayerCars.CurrentCar.StockCar.HasUpgrade(category, unit);

            step3UnitCache[i].gameObject.SetActive(isInstalled);

            if(isInstalled) {
                step3UnitCache[i].Image = spriteManager.GetUpgradeUnitImage(category, unit);
                step3UnitCache[i].Background.color = InventoryItemTile.BackgroundColor[(int)type];
            }
        }
    }



    // PAGE (INITIAL) - Creation options

    void UpdateStep0_RandomOrWildCard() {
        // Returning to the start clears all choices and resets the preview to its unknown state.
        ResetSelected();
        controlPanel.Blueprint.SetToUnknownState(settings.Profile.PlayerCars.CurrentCar.StockCar);

        // Passes whether the inventory holds any wild card at all, together with the handlers for
        // both buttons.
        controlPanel.Buttons_CreateNew(inventory.HasWildCards(), OnRandomBpClicked, OnUseWildCardClicked);

        if(StatusBar != null) {
            StatusBar.Refresh("btnLabelMechanic".Localize(), "labelCrewMechanicStatusBarCreateNewBp".Localize());
        }
    }

    void ResetSelected() {
        selected = new SelectedOptions();

        step1Toggles.TurnOffAllToggles();
    }

    /// <summary>
    /// Buttons are hidden before the request so it cannot be sent twice from this screen. On
    /// success blueprintAnimator takes over and StatusBar becomes null, so every later `StatusBar
    /// != null` guard here skips its refresh. `+= OnStateOver` adds the delegates subscribed at
    /// that moment, so closing the alert ends the flow only for listeners already attached.
    /// </summary>
    void OnRandomBpClicked() {
        controlPanel.Buttons_HideAll();

        mechanicManager.CreateNewBlueprint(resp => {
            // blueprintAnimator is responsible for chaing the statebar
            blueprintAnimator.Run(this, StatusBar, controlPanel, resp); StatusBar = null;
        }, e => {
            if(!ErrorHandler.IsNetworkError(e)) {
                uiManager.Alert.OnClosed += OnStateOver;
            }
        });
    }

    /// <summary>
    /// The wild card path starts on the card type page.
    /// </summary>
    void OnUseWildCardClicked() {
        flipPage.NextPage(null);

        UpdateWildCardTypePage();
    }



    void ApplyBpTypeToggle(bool val, WildCardType type) {
        if(val) {
            selected.WildCard = type;
            controlPanel.Blueprint.SelectBpType(type);
        }

        UpdateWildCardTypePage();
    }

    /// <summary>
    /// Next is enabled only while a card type toggle is on. The tip key ends with the enum name,
    /// for example BLUEPRINT_BLUE gives "labelCrewMechanicCreate_BlueprintTypeTips_BLUEPRINT_BLUE".
    /// </summary>
    void UpdateWildCardTypePage() {
        uiManager.ActiveScreen.UpdateGamepadSelected(step1Black, step1Yellow, step1Blue);
        controlPanel.Buttons_Next(ShowCategoryPage);
        controlPanel.Buttons_Next_Enable(step1Toggles.AnyTogglesOn());

        if(StatusBar != null) {
            StatusBar.Refresh("btnLabelMechanic".Localize(), "labelCrewMechanicStatusBarChooseWildCard".Localize());
        }

        if(selected.WildCard.HasValue) {
            step1BpTypeTips.text = ("labelCrewMechanicCreate_BlueprintTypeTips_" + selected.WildCard).Localize();
        }
        else {
            step1BpTypeTips.text = ("labelCrewMechanicCreate_BlueprintTypeTips_Generic").Localize();
        }
    }


    // PAGE 2 - CATEGORY + STATUSBAR UPDATE

    void ShowCategoryPage() {
        flipPage.NextPage(null);

        // Toggles are cleared only when no category is chosen, so coming back to this page keeps
        // an earlier choice.
        if(!selected.UpgradeCategory.HasValue) {
            step2CategoryRoot.TurnOffAllToggles();
        }

        UpdateCategoryPage();
    }

    void ApplyCategoryToggle(bool val, UpgradeCategory category) {
        if(val) {
            selected.UpgradeCategory = category;
            // Units differ per category, so a new category drops the chosen unit here and in the
            // preview.
            selected.Unit = null;

            controlPanel.Blueprint.SelectCategory(selected.UpgradeCategory.Value);
            controlPanel.Blueprint.ClearUnit();
        }

        UpdateCategoryPage();
    }

    void UpdateCategoryPage() {
        // Gamepad focus goes to the first category tile, so at least one tile must exist under
        // step2CategoryRoot.
        uiManager.ActiveScreen.UpdateGamepadSelected(step2Categories[0].Toggle);
        controlPanel.Buttons_Next(ShowUnitPage);
        controlPanel.Buttons_Next_Enable(step2CategoryRoot.AnyTogglesOn());

        if(StatusBar != null) {
            StatusBar.Refresh("btnLabelMechanic".Localize(), "labelCrewMechanicStatusBarChooseWildCard".Localize(), "labelCrewMechanicStatusBarCategory".Localize());
        }

        if(selected.UpgradeCategory.HasValue) {
            // The key ends with the category's enum name, in the same way as the card type tips.
            step2CategoryTips.text = ("labelCrewMechanicCreate_CategoryTips_" + selected.UpgradeCategory).Localize();
        }
        else {
            step2CategoryTips.text = ("labelCrewMechanicCreate_CategoryTips_Generic").Localize();
        }
    }


    // PAGE 3 - UNIT + STATUSBAR UPDATE

    void ShowUnitPage() {
        flipPage.NextPage(null);

        if(!selected.Unit.HasValue) {
            step3UnitsRoot.TurnOffAllToggles();
        }

        // Needs both WildCard and UpgradeCategory; `.Value` on an unset nullable throws
        // InvalidOperationException.
        UpdateUnitsIcons(selected.UpgradeCategory.Value, selected.WildCard.Value);

        UpdateUnitPage();

        if(!topBpsInstalled.ContainsKey(selected.UpgradeCategory.Value)) {
            long carId = settings.Profile.PlayerCars.CurrentCar.Id;
            // The request carries the id of one held card of the chosen type, taken from
            // OneWildCard.
            int cardId = inventory.OneWildCard[selected.WildCard.Value].Id;

            marketManager.RequestTopUpgradedUnits(carId, cardId, selected.UpgradeCategory.Value, bestParts => {
                // The response is stored under the category selected when it arrives, and the tip
                // is redrawn so the warning can appear.
                topBpsInstalled[selected.UpgradeCategory.Value] = bestParts;
                UpdateUnitPage();
            }, e => {
                if(!ErrorHandler.IsNetworkError(e)) {
                    uiManager.Alert.OnClosed += OnStateOver;
                }
            });
        }
    }

    void ApplyUnitToggle(bool val, UpgradeUnit unit) {
        if(val) {
            selected.Unit = unit;
            controlPanel.Blueprint.SelectUnit(selected.UpgradeCategory.Value, selected.Unit.Value);
        }

        UpdateUnitPage();
    }

    void UpdateUnitPage() {
        // A toggle still on without a recorded unit, for example after the category changed, is
        // turned off so that Next stays disabled.
        if(!selected.Unit.HasValue && step3UnitsRoot.AnyTogglesOn()) {
            step3UnitsRoot.TurnOffAllToggles();
        }

        uiManager.ActiveScreen.UpdateGamepadSelected(step3UnitCache[0].Toggle);
        controlPanel.Buttons_Next(ShowResultState);
        controlPanel.Buttons_Next_Enable(step3UnitsRoot.AnyTogglesOn());

        if(StatusBar != null) {
            StatusBar.Refresh("btnLabelMechanic".Localize(), "labelCrewMechanicStatusBarChooseWildCard".Localize(), "labelCrewMechanicStatusBarCategory".Localize(), "labelCrewMechanicStatusBarUnit".Localize());
        }

        // Tip choice: no unit gives the generic tip; a unit in the cached top list gives the
        // warning; otherwise the key is built from category and unit, for example category X and
        // unit Y give "labelCrewMechanicCreate_UnitTips_X_Y".
        string unitTip = null;
        if(!selected.Unit.HasValue) {
            unitTip = "labelCrewMechanicCreate_UnitTips_Generic".Localize();
        }
        else if(topBpsInstalled.ContainsKey(selected.UpgradeCategory.Value)) {
            var topBp = topBpsInstalled[selected.UpgradeCategory.Value];
            if(topBp != null && topBp.Contains(selected.Unit.Value)) {
                unitTip = "labelWildWarning".Localize();
            }
        }

        if(string.IsNullOrEmpty(unitTip) && selected.UpgradeCategory.HasValue) {
            var sb = new StringBuilder("labelCrewMechanicCreate_UnitTips_");
            sb.Append(selected.UpgradeCategory.Value);
            sb.Append("_");
            sb.Append(selected.Unit.Value);
            unitTip = sb.ToString().Localize();
        }

        step3UnitTips.text = unitTip;
    }

    /// <summary>
    /// Reached from Next on the unit page or through ShowResultPage. The steps run in order: hide
    /// the buttons, lock input, play "Result", run the preview's create animation, then send the
    /// request.
    /// </summary>
    public void ShowResultState() {
        controlPanel.Buttons_HideAll();

        // The lock is released in DelayNewBpShow once the blueprint is shown, or when the request
        // fails.
        var inputLock = uiManager.LockInput();

        // flip out statusbar
        if(StatusBar != null) {
            StatusBar.Refresh("btnLabelMechanic".Localize(), "labelCrewMechanicStatusBarWorkCompleted".Localize());
        }

        animator.Play("Result", () => controlPanel.Blueprint.Anim_CreateNew(() => SendRequest(inputLock)));
    }

    /// <summary>
    /// `reqSent` is taken before the request so that OnNewBpReceived can pad the total wait to
    /// about one second.
    /// </summary>
    void SendRequest(UIManager.InputLock inputLock) {
        if(createRandomResponse != null) {
            ShowPendingBp(inputLock);
            return;
        }

        InventoryItem invWildCard = inventory.OneWildCard[selected.WildCard.Value];
        DateTime reqSent = DateTime.Now;

        marketManager.ApplyWildCard(
            settings.Profile.PlayerCars.CurrentCar.Id,
            invWildCard.Id,
            selected.UpgradeCategory.Value,
            selected.Unit.Value,
            resp => StartCoroutine(OnNewBpReceived(resp.InventoryItemId, reqSent, inputLock)),
            exception => {
                // Input is unlocked on failure; otherwise the lock taken in ShowResultState would
                // stay held.
                inputLock.Unlock();
                if(!ErrorHandler.IsNetworkError(exception)) {
                    uiManager.Alert.OnClosed += OnStateOver;
                }
            });
    }

    /// <summary>
    /// Waits two end-of-frames before reading the new item from the profile by id.
    /// </summary>
    IEnumerator OnNewBpReceived(int bpId, DateTime reqSent, UIManager.InputLock inputLock) {
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();

        // Artificial delay so it looks like the mechanic is working
        float oneSecDelay = (float)(1000 - (DateTime.Now - reqSent).TotalMilliseconds) / 1000;

        var blueprint = settings.Profile.GetInventoryItem(bpId);

        StartCoroutine(DelayNewBpShow(oneSecDelay, blueprint, inputLock));
    }

    /// <summary>
    /// A response with pending items shows the first pending item; otherwise it shows the first
    /// inventory item. Either list must be non-empty. The wait is a fixed one second.
    /// </summary>
    void ShowPendingBp(UIManager.InputLock inputLock) {
        InventoryItem pendingBlueprint = null;
        if(createRandomResponse.__isset.pendingInventoryItems) {
            pendingBlueprint = createRandomResponse.PendingInventoryItems[0];
        }
        else {
            pendingBlueprint = createRandomResponse.InventoryItems[0];
        }
        

        StartCoroutine(DelayNewBpShow(1f, pendingBlueprint, inputLock));
    }

    /// <summary>
    /// Shared by the wild card, stored response and redo paths. It fills the preview, offers Claim,
    /// and shows the tooltip with a Redo handler once Anim_Normal completes. It then releases the
    /// caller's lock and marks the flow as over.
    /// </summary>
    IEnumerator DelayNewBpShow(float delay, InventoryItem item, UIManager.InputLock inputLock) {
        yield return new WaitForSeconds(delay);
        yield return new WaitForEndOfFrame();

        controlPanel.Blueprint.ShowAffectionsAndCpr(item.UpgradeBlueprint);
        controlPanel.Buttons_Claim(OnClaimBtn, null);

        controlPanel.Blueprint.Anim_Normal(() => {
            controlPanel.TooltipPanel.Show(item, settings.Profile.PlayerCars.CurrentCar, () => OnRedoButton(item), null, true);
        });

        inputLock.Unlock();
        stateOver = true;
    }

    /// <summary>
    /// The work runs inside the CheckFunds callback. It takes a new input lock, and on success
    /// reuses DelayNewBpShow with no delay, which releases that lock.
    /// </summary>
    void OnRedoButton(InventoryItem item) {
        priceManager.CheckFunds(mechanicManager.RedoPrice, () => {
            var newLock = uiManager.LockInput();
            // Disabled so the redo cannot be sent twice. It is enabled again once the redo
            // request completes.
            controlPanel.TooltipPanel.EnableRedoButton(false);

            controlPanel.Blueprint.Anim_Upgrade(() => {
                mechanicManager.RedoBlueprint(item, settings.Profile.PlayerCars.CurrentCar, resp => {
                    controlPanel.TooltipPanel.EnableRedoButton(true);
                    StartCoroutine(DelayNewBpShow(0, resp.InventoryItem, newLock));
                }, e => {
                    newLock.Unlock();
                    controlPanel.TooltipPanel.EnableRedoButton(true);
                    if(!ErrorHandler.IsNetworkError(e)) {
                        uiManager.Alert.OnClosed += OnStateOver;
                    }
                });
            });
        });
    }

    /// <summary>
    /// For a stored response with pending items, OnStateOver is attached to the OnShown of the
    /// screen active before PurchaseSlotScreen opens, and the first pending item is passed to the
    /// new screen. Otherwise the flow ends at once.
    /// </summary>
    void OnClaimBtn() {
        if(createRandomResponse != null && createRandomResponse.__isset.pendingInventoryItems) {
            uiManager.ActiveScreen.OnShown += OnStateOver;
            PurchaseSlotScreen screen = uiManager.Open<PurchaseSlotScreen>(null, false);
            screen.Init(createRandomResponse.PendingInventoryItems.First());
        }
        else {
            OnStateOver.Fire();
        }
    }

    /// <summary>
    /// Exposes the page controls so UI tests can drive each step.
    /// </summary>
    public TestSubjects UITest() => new TestSubjects {
        Step1 = new Dictionary<WildCardType, Toggle> {
            { WildCardType.BLUEPRINT_BLUE, step1Blue },
            { WildCardType.BLUEPRINT_YELLOW, step1Yellow },
            { WildCardType.BLUEPRINT_BLACK, step1Black }
        },
        Step2 = step2Categories,
        Step3 = step3UnitCache,
        UnitTips = this.step3UnitTips
    };

    public struct TestSubjects {
        public Dictionary<WildCardType, Toggle> Step1;
        public UpgradeCategoryTile[] Step2;
        public UpgradeUnitTile[] Step3;
        public Text UnitTips;
    }

    /// <summary>
    /// Serializable so that each view can be set up in the inspector, one entry per card type and
    /// count label.
    /// </summary>
    [Serializable]
    public struct WildCardView {
        public Image Image;
        public Text Text;
        public WildCardType CardType;
    }

    /// <summary>
    /// Set in Init and cleared to null when the random path hands the status bar to
    /// blueprintAnimator.
    /// </summary>
    public MechanicScreenStatusBar StatusBar { get; private set; }
    public FlipPage FlipPage => flipPage;
    public Toggle[] WildCards => new Toggle[] { step1Blue, step1Yellow, step1Black };
    public UpgradeCategoryTile[] Categories => step2Categories;
    public UpgradeUnitTile[] Units => step3UnitCache;
}
