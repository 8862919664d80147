/*
 * Runs the upgrades screen for one upgrade category of the current player car, coordinating a list
 * of upgrade items, a unit selector, chart, parameter and price panels, and the install, remove,
 * manage and market buttons. Init must run before OnStart, because OnStart reads the category,
 * preselected item id and tutorial flag that Init stores. Picking a list item or a unit refreshes
 * the panels through UpdateInfo or UpdateInfoFromUnit; a list item and a unit are never both
 * selected. Install and remove requests go through CarUpgradesManager.Upgrade; on success the
 * follow-up runs at once or waits for OnShown, then plays coroutines that animate the rank change
 * and rebuild the list. Input stays locked in inputLock while a request or animation runs, and
 * tutorial mode moves through two popup and tint stages until ShowTutorialRankTooltip ends it.
 */
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using NGUINavigationItem = N2OUINavigationItem;
using NGUINavigationRoot = N2OUINavigationRoot;
using NGUINavigationClickable = N2OUINavigationClickable;

public class UpgradesScreenController : NguiScreenController
{
    [Inject] private TickersManager tickersManager;
    [Inject] private MarketManager inventoryManager;
    [Inject] private GameEventManager gameEventManager;
    [Inject] private CarUpgradesManager upgradesManager;

    [SerializeField] private UpgradesCategoryInfoSubcontroller categoryInfoSubcontroller;
    [SerializeField] private UpgradesChartSubcontroller upgradesChartSubcontroller;
    [SerializeField] private ParametersAdvancedSubcontroller parametersAdvancedSubcontroller;
    [SerializeField] private UpgradeInstallPriceBigSubcontroller installPriceSubcontroller;
    [SerializeField] private NoBindingButton installButton;
    [SerializeField] private NoBindingButton manageButton;
    [SerializeField] private NoBindingButton removeButton;
    [SerializeField] private NoBindingButton removeAllButton;
    [SerializeField] private NoBindingButton openMarketButton;

    [SerializeField] private UpgradesListSubcontroller upgradesListSubcontroller;

    [SerializeField] private UpgradeTutorialView tutorialPopup;
    [SerializeField] private Transform tutorialPopupPivot1, tutorialPopupPivot2;
    [SerializeField] private GameObject tutorialTintStage1, tutorialTintStage2;
    [SerializeField] private UIRect tutorialTint1InnerRect, tutorialTint2InnerRectBottom;

    [SerializeField] private UnityEvent UpgradeInstalledCallback;

    /// <summary>
    /// Holds the market blueprint filter saved by MarketButtonPressed and put back when the
    /// inventory screen closes; the same instance is reused, only overwritten through Set.
    /// </summary>
    private readonly MarketManager.InventoryBlueprintsFilter previousMarketFilter = new MarketManager.InventoryBlueprintsFilter();

    /// <summary>
    /// Cleared only by ShowTutorialRankTooltip, so after the first rank tooltip the screen behaves
    /// as outside the tutorial.
    /// </summary>
    private bool tutorialIsActive;
    /// <summary>
    /// Makes the switch from tutorial stage 1 to stage 2 in OnItemSelected happen on the first item
    /// selection only.
    /// </summary>
    private bool tutorialUpgradeSelected = false;

    /// <summary>
    /// Read from the profile on each access rather than cached, so it follows whichever car is
    /// current at that moment.
    /// </summary>
    private PlayerCar PlayerCar { get { return settings.Profile.PlayerCars.CurrentCar; } }

    /// <summary>
    /// Stored by OnUpgradeInstalled so RunOnUpgradeInstalled, which may run later from OnShown,
    /// still gets the id that was active before the install.
    /// </summary>
    private int previousPlayerCarUpgradeId;
    /// <summary>
    /// Zero means no preselected item; OnStart only tries to select it when it is non-zero.
    /// </summary>
    private int selectedStorageBlueprintItemId;

    /// <summary>
    /// UnlockInput releases whatever lock is stored here and clears the field.
    /// </summary>
    private UIManager.InputLock inputLock;

    private UpgradeCategory selectedCategory;

    /// <summary>
    /// Only stores values; OnStart reads them afterwards to build the screen. Pass 0 as itemId to
    /// select nothing in particular.
    /// </summary>
    public void Init(UpgradeCategory category, int itemId, bool tutorial = false)
    {
        selectedCategory = category;

        tutorialIsActive = tutorial;

        selectedStorageBlueprintItemId = itemId;

        categoryInfoSubcontroller.TutorialIsActive = tutorial;
    }

    public override void OnBackPressed()
    {
        // Back is ignored while the tutorial runs, so the player cannot leave mid-tutorial.
        if (tutorialIsActive) return;

        CloseScreen(() => uiManager.Open<VMUpgradeCategories>());
    }

    protected override void OnStart()
    {
        // Releases any lock left in inputLock before the screen is rebuilt.
        UnlockInput();

        categoryInfoSubcontroller.Init(selectedCategory);
        categoryInfoSubcontroller.OnUnitSelected += OnUnitSelected;

        upgradesListSubcontroller.Init(selectedCategory);
        upgradesListSubcontroller.SetSelectionNone();
        upgradesListSubcontroller.OnElementSelected += OnItemSelected;
        // When an element is first selected while marked as new, the unit counters for new items
        // are refreshed.
        upgradesListSubcontroller.OnElementMarkedAsNewSelected += categoryInfoSubcontroller.UpdateUnitsNewCount;

        // The market button is enabled only when MARKET is unlocked in the profile; the label key
        // is passed for the locked state.
        openMarketButton.SetEnabled(settings.Profile.Locks.IsUnlocked(UnlockableContent.MARKET), "labelLockMarket");

        // Resets all panels to the nothing-selected state before a selection is chosen below.
        UpdateInfo();

        UpgradeItemSubcontroller selectedItem = null;
        // The tutorial forces selection of the UNIT_1 item, anchors both tint rects to that item,
        // turns off achievement processing on profile update and disables the premium shop in the
        // top panel.
        if (tutorialIsActive)
        {
            tickersManager.DisableAchievementsProcessOnProfileUpdate = true;

            selectedItem = upgradesListSubcontroller.SelectElement(UpgradeUnit.UNIT_1, true, true);

            tutorialPopup.Show(tutorialPopupPivot1, "labelUpgTutor9".Localize());
            // The arrow is placed half the item height below the item's transform, e.g. a height
            // of 100 gives an offset of (0, -50).
            tutorialPopup.ShowHorizontalArrow(selectedItem.transform, new Vector2(0, -selectedItem.Height/2));
            tutorialTintStage1.SetActive(true);

            tutorialTint1InnerRect.SetAnchor(selectedItem.gameObject);
            tutorialTint2InnerRectBottom.SetAnchor(selectedItem.gameObject);

            topPanelType = TopPanel.TopPanelType.DisabledPremiumShop;
        }
        else
        {
            // Outside the tutorial the stored item id is tried first, then the first upgrade item
            // of the list.
            if (selectedStorageBlueprintItemId != 0)
            {
                selectedItem = upgradesListSubcontroller.SetSelectionSilent(selectedStorageBlueprintItemId);
            }

            if (selectedItem == null)
            {
                selectedItem = upgradesListSubcontroller.FirstUpgradeSubcontroller;
            }
        }

        // With an item, the unit selection is cleared so only the list item is selected, and the
        // gamepad highlight is applied once the screen is shown.
        if (selectedItem != null)
        {
            categoryInfoSubcontroller.SelectUnitSilent();

            upgradesListSubcontroller.SelectElement(selectedItem);
            UpdateInfo(upgradesListSubcontroller.SelectedUpgradeSubcontroller);

            categoryInfoSubcontroller.UpdateUnitName(selectedItem.DataModel.Unit);

            OnShown += ()=>
            {
                NGUINavigationRoot.Instance.HighlightIfGamepad(selectedItem.GetComponent<NGUINavigationItem>());
            };
        }
        else
        {
            // With no item at all, UNIT_1 is selected instead and the panels show that unit's
            // installed state.
            categoryInfoSubcontroller.SelectUnitSilent(UpgradeUnit.UNIT_1);
            UpdateInfoFromUnit();

            categoryInfoSubcontroller.UpdateUnitName(categoryInfoSubcontroller.SelectedUnit);
        }

        uiManager.Loading.Hide();
    }

    /// <summary>
    /// Unit and list selection exclude each other: this clears the list selection, OnItemSelected
    /// clears the unit. Ignored while input is locked. With a gamepad, the Remove button is
    /// highlighted only if the unit has an active upgrade.
    /// </summary>
    private void OnUnitSelected()
    {
        if (!uiManager.IsInputEnabled) return;
        if (!categoryInfoSubcontroller.SelectedUnit.HasValue) return;

        upgradesListSubcontroller.SetSelectionNone();
        upgradesListSubcontroller.ScrollToUnit(categoryInfoSubcontroller.SelectedUnit.Value);

        UpdateInfoFromUnit();

        if (!systemTools.IsGamepadPresent())
            return;

        if (PlayerCar.HaveActiveUpgrade(selectedCategory, categoryInfoSubcontroller.SelectedUnit.Value))
            NGUINavigationRoot.Instance.HighlightIfGamepad(removeButton.GetComponent<NGUINavigationItem>());
        else
            NGUINavigationRoot.Instance.HideHighlight();
    }

    /// <summary>
    /// Ignored while input is locked or nothing is selected. Clears the unit selection, shows the
    /// item's unit name and data, and on the first selection during the tutorial swaps stage 1 tint
    /// and popup for stage 2.
    /// </summary>
    private void OnItemSelected()
    {
        if (!uiManager.IsInputEnabled) return;
        if (upgradesListSubcontroller.SelectedUpgradeSubcontroller == null) return;

        categoryInfoSubcontroller.SelectUnitSilent();
        categoryInfoSubcontroller.UpdateUnitName(upgradesListSubcontroller.SelectedUpgradeSubcontroller.DataModel.Unit);

        UpdateInfo(upgradesListSubcontroller.SelectedUpgradeSubcontroller);

        if (tutorialIsActive && !tutorialUpgradeSelected)
        {
            tutorialUpgradeSelected = true;

            tutorialTintStage1.SetActive(false);

            tutorialPopup.Show(tutorialPopupPivot2, "labelUpgTutor10".Localize());

            tutorialTintStage2.SetActive(true);
        }

        NGUINavigationRoot.Instance.HighlightIfGamepad(installButton.GetComponent<NGUINavigationItem>());
    }

    /// <summary>
    /// A null item means nothing is selected: the panels get null, Install stays visible but
    /// disabled, Manage is disabled. Manage needs DefaultUpgradeSchema 0 and no tutorial. Remove is
    /// hidden here. Remove All needs more than one installed upgrade in the category, e.g. 2
    /// enables it and 1 does not.
    /// </summary>
    private void UpdateInfo(UpgradeItemSubcontroller selectedItem = null)
    {
        bool forSelection = selectedItem != null;

        upgradesChartSubcontroller.Init(forSelection ? selectedItem.DataModel : null);

        parametersAdvancedSubcontroller.Init(selectedCategory, forSelection ? selectedItem.DataModel : null);

        installPriceSubcontroller.Init(forSelection ? selectedItem.DataModel.InstallPrice : null);

        installButton.gameObject.SetActive(true);
        installButton.SetEnabled(forSelection);

        manageButton.SetEnabled(forSelection &&
                                selectedItem.DataModel.DefaultUpgradeSchema == 0 &&
                                !tutorialIsActive);

        removeButton.gameObject.SetActive(false);

        removeAllButton.SetEnabled(PlayerCar.GetTotalInstalledUpgradesCount(selectedCategory) > 1);
    }

    /// <summary>
    /// Chooses one of three states: no unit selected gives the empty state; a unit without an
    /// active upgrade shows the stock price with Install hidden and Remove shown but disabled; a
    /// unit with an active upgrade puts the chart, parameters and price in removal preview and
    /// enables Remove.
    /// </summary>
    private void UpdateInfoFromUnit()
    {
        if (!categoryInfoSubcontroller.SelectedUnit.HasValue)
        {
            UpdateInfo();

            return;
        }

        UpgradeUnit unit = categoryInfoSubcontroller.SelectedUnit.Value;

        if (!PlayerCar.HaveActiveUpgrade(selectedCategory, unit))
        {
            UpdateInfo();

            installPriceSubcontroller.InitStock();

            installButton.gameObject.SetActive(false);

            removeButton.gameObject.SetActive(true);
            removeButton.SetEnabled(false);

            return;
        }

        upgradesChartSubcontroller.InitRemove(PlayerCar, selectedCategory, unit);

        parametersAdvancedSubcontroller.InitRemove(PlayerCar, selectedCategory, unit);

        installPriceSubcontroller.InitRemove();

        installButton.gameObject.SetActive(false);

        manageButton.SetEnabled(false);

        removeButton.gameObject.SetActive(true);
        removeButton.SetEnabled(true);

        removeAllButton.SetEnabled(PlayerCar.GetTotalInstalledUpgradesCount(selectedCategory) > 1);
    }

    /// <summary>
    /// Parallel lists filled by the remove handlers: the same index in both describes one removal.
    /// OnAllUpgradesRemovedCoroutine consumes them from the end.
    /// </summary>
    private List<UpgradeUnit> removedUnits;
    private List<PlayerCarUpgrade> removedUpgrades;

    /// <summary>
    /// Does nothing with fewer than two installed upgrades. Removal is requested by calling Upgrade
    /// with a null unit, an empty Price and a model whose PlayerCarUpgradeId is 0.
    /// </summary>
    public void RemoveAllButtonPressed()
    {
        if (PlayerCar.GetTotalInstalledUpgradesCount(selectedCategory) < 2) return;

        inputLock = uiManager.LockInput();

        List<PlayerCarUpgrade> upgradesToRemove = new List<PlayerCarUpgrade>();

        foreach (KeyValuePair<UpgradeUnit, int> upgrade in PlayerCar.ActiveUpgrades[selectedCategory])
        {
            upgradesToRemove.Add(PlayerCar.GetActiveUpgrade(selectedCategory, upgrade.Key));
        }

        // Both lists are built from the same dictionary read back to back, so index i in each one
        // refers to the same unit.
        removedUnits = PlayerCar.ActiveUpgrades[selectedCategory].Keys.ToList();
        removedUpgrades = upgradesToRemove;

        upgradesManager.Upgrade(PlayerCar, selectedCategory, null, new Price(), new UpgradeItemDataModel { PlayerCarUpgradeId = 0 },
                                OnUpgradeRemoved, OnUpgradeFailed);
    }

    /// <summary>
    /// Needs a selected unit that has an active upgrade; the request is the same removal call as
    /// Remove All but limited to that unit.
    /// </summary>
    public void RemoveButtonPressed()
    {
        if (!categoryInfoSubcontroller.SelectedUnit.HasValue ||
            !PlayerCar.HaveActiveUpgrade(selectedCategory, categoryInfoSubcontroller.SelectedUnit.Value))
            return;

        inputLock = uiManager.LockInput();

        UpgradeUnit unit = categoryInfoSubcontroller.SelectedUnit.Value;
        PlayerCarUpgrade upgrade = PlayerCar.GetActiveUpgrade(selectedCategory, unit);

        removedUnits = new List<UpgradeUnit> { unit };
        removedUpgrades = new List<PlayerCarUpgrade> { upgrade };

        upgradesManager.Upgrade(PlayerCar, selectedCategory, unit, new Price(), new UpgradeItemDataModel { PlayerCarUpgradeId = 0 },
                                OnUpgradeRemoved, OnUpgradeFailed);
    }

    /// <summary>
    /// The result can arrive while another screen covers this one, so the follow-up waits for
    /// OnShown in that case.
    /// </summary>
    private void OnUpgradeRemoved()
    {
        if (Shown)
            RunOnUpgradeRemoved();
        else
            OnShown += RunOnUpgradeRemoved;
    }

    private void RunOnUpgradeRemoved()
    {
        DisableAllButtons();
        gameEventManager.ClearEvents();

        // Unsubscribes itself so a deferred run happens only once.
        OnShown -= RunOnUpgradeRemoved;

        StartCoroutine(OnAllUpgradesRemovedCoroutine());
    }

    /// <summary>
    /// Handles the last pending removal, drops it from both lists and calls itself again until none
    /// remain, then unlocks input and refreshes the selection. With 3 units the indices run 2, 1,
    /// 0, and the fourth call takes the empty branch.
    /// </summary>
    private IEnumerator OnAllUpgradesRemovedCoroutine()
    {
        int counter = removedUnits.Count - 1;

        if (counter < 0)
        {
            UnlockInput();

            OnItemSelected();

            yield break;
        }

        yield return StartCoroutine(OnUpgradeRemovedCoroutine(removedUnits[counter], removedUpgrades[counter]));

        removedUpgrades.RemoveAt(counter);
        removedUnits.RemoveAt(counter);

        yield return StartCoroutine(OnAllUpgradesRemovedCoroutine());
    }

    /// <summary>
    /// Looks up the purchased id for the unit and the upgrade's schema (.Value expects one to
    /// exist), builds a data model to learn the rank effect and animates its negation, e.g. an
    /// effect of 5 animates -5. The removed upgrade is then added back to the list and selected.
    /// </summary>
    private IEnumerator OnUpgradeRemovedCoroutine(UpgradeUnit unit, PlayerCarUpgrade upgrade)
    {
        int playerCarUpgradeId = PlayerCar.GetPurchasedUpgradeId(selectedCategory, unit, upgrade.Schema).Value;

        UpgradeItemDataModel dataModel = upgradesListSubcontroller.CreateFromPlayerCarUpgrade(unit, playerCarUpgradeId, upgrade);

        yield return StartCoroutine(categoryInfoSubcontroller.AnimateCarRankChange(unit, -dataModel.CarRankAffect));

        ShowTutorialRankTooltip();

        yield return StartCoroutine(upgradesListSubcontroller.AddNewItem(unit, playerCarUpgradeId, upgrade));

        upgradesListSubcontroller.UpdateDataModels();
        upgradesListSubcontroller.SelectElement(unit, true, true);

        categoryInfoSubcontroller.Init(selectedCategory, unit, true);
    }

    /// <summary>
    /// Nothing happens without a selected item. A non-null price that the profile cannot cover goes
    /// through CheckIsEnough with a clone, and installs only if the price is enough once the
    /// dialogs finish; a null price installs directly.
    /// </summary>
    public void InstallButtonPressed()
    {
        if (upgradesListSubcontroller.SelectedUpgradeSubcontroller == null) return;

        if(tutorialIsActive)
        {
            tutorialPopup.Hide();

            tutorialTintStage2.SetActive(false);
        }

        Price installPrice = upgradesListSubcontroller.SelectedUpgradeSubcontroller.DataModel.InstallPrice;

        if (installPrice != null && !installPrice.IsEnough(settings.Profile))
        {
            CheckIsEnough(installPrice.Clone(), price =>
            {
                if (price.IsEnough(settings.Profile))
                {
                    DoInstallUpgrade(price);                
                }
            });
        }
        else
        {
            DoInstallUpgrade(installPrice);
        }
    }

    /// <summary>
    /// Opens the not-enough-funds dialog with the missing amount. On confirm, enough premium funds
    /// call onSuccess at once; otherwise the premium dialog opens and onSuccess fires after the
    /// premium screen closes or on cancel. The caller checks IsEnough again, so cancelling does not
    /// install without the funds.
    /// </summary>
    private void CheckIsEnough(Price required, Action<Price> onSuccess)
    {
        NotEnoughFundsAndConsumablesController notEnoughFundsController = uiManager.Open<NotEnoughFundsAndConsumablesController>();

        Price missing = required.SubtractMissingToPremiumIfRequired(
            settings,
            settings.Profile,
            settings.Profile.PlayerCars.CurrentCar.StockCar
        );

        notEnoughFundsController.Init(missing, required, () =>
        {
            if (required.IsEnoughPremiumFunds(settings.Profile))
            {
                onSuccess(required);
            }
            else
            {
                NotEnoughPremiumController dialog = uiManager.Open<NotEnoughPremiumController>();

                dialog.OnPremiumOpen += () => uiManager.GetScreen<PremiumScreen>().OnClosed += () => onSuccess.Fire(required);

                dialog.OnCancel += () => onSuccess.Fire(required);
            }
        });
    }

    /// <summary>
    /// Locks input and starts the install animation before the request. The id already installed in
    /// the slot, or 0 if none, is captured in the success callback so the replaced upgrade can
    /// return to the list.
    /// </summary>
    private void DoInstallUpgrade(Price price)
    {
        inputLock = uiManager.LockInput();

        upgradesListSubcontroller.SelectedUpgradeSubcontroller.AnimateInstall(true);

        UpgradeItemDataModel model = upgradesListSubcontroller.SelectedUpgradeSubcontroller.DataModel;

        int activePlayerCarUpgradeId = 0;

        if (PlayerCar.ActiveUpgrades != null &&
            PlayerCar.ActiveUpgrades.ContainsKey(model.Category) &&
            PlayerCar.ActiveUpgrades[model.Category].ContainsKey(model.Unit))
        {
            activePlayerCarUpgradeId = PlayerCar.ActiveUpgrades[model.Category][model.Unit];
        }

        // When the schema, the upgrade id and the inventory item all fail this test, no request is
        // sent and Start is called, the same entry that OnUpgradeFailed queues on OnShown.
        if (model.DefaultUpgradeSchema >= 0 || model.PlayerCarUpgradeId >= 0 || model.InventoryItem != null)
        {
            upgradesManager.Upgrade(PlayerCar, model.Category, model.Unit, price, model,
                                    () => OnUpgradeInstalled(activePlayerCarUpgradeId),
                                    OnUpgradeFailed);
        }
        else
        {
            Start();
        }
    }

    /// <summary>
    /// The UnityEvent fires right away even when the screen work waits for OnShown.
    /// </summary>
    private void OnUpgradeInstalled(int previousUpgradeId)
    {
        previousPlayerCarUpgradeId = previousUpgradeId;

        if (Shown)
            RunOnUpgradeInstalled();
        else
            OnShown += RunOnUpgradeInstalled;

        UpgradeInstalledCallback.Invoke();
    }

    private void RunOnUpgradeInstalled()
    {
        DisableAllButtons();

        OnShown -= RunOnUpgradeInstalled;

        StartCoroutine(OnUpgradeInstalledCoroutine(previousPlayerCarUpgradeId));
    }

    /// <summary>
    /// After the rank animation, a non-zero previous id replaces the selected item with the upgrade
    /// it displaced; otherwise the selected item is removed and the list collapses. OnUnitSelected
    /// then shows the unit in its installed state. In the tutorial the rank tooltip follows after 2
    /// seconds.
    /// </summary>
    private IEnumerator OnUpgradeInstalledCoroutine(int previousUpgradeId)
    {
        gameEventManager.ClearEvents();

        if (upgradesListSubcontroller.SelectedUpgradeSubcontroller == null) yield break;

        upgradesListSubcontroller.SelectedUpgradeSubcontroller.AnimateInstall(false);

        UpgradeItemDataModel model = upgradesListSubcontroller.SelectedUpgradeSubcontroller.DataModel;

        yield return StartCoroutine(categoryInfoSubcontroller.AnimateCarRankChange(model));

        if (previousUpgradeId != 0)
        {
            yield return StartCoroutine(upgradesListSubcontroller.ReplaceSelectedItemWithNew(previousUpgradeId));
        }
        else
        {            
            yield return StartCoroutine(upgradesListSubcontroller.RemoveSelectedItemAndCollapse());
        }

        UnlockInput();
        upgradesListSubcontroller.UpdateDataModels();

        categoryInfoSubcontroller.Init(selectedCategory, model.Unit, false);

        OnUnitSelected();

        NGUINavigationRoot.Instance.HighlightIfGamepad(removeButton.GetComponent<NGUINavigationClickable>());

        tickersManager.ShowMessage("labelUpgradeInstalledTicker");

        if (tutorialIsActive)
        {
            yield return new WaitForSeconds(2);

            ShowTutorialRankTooltip();
        }
    }

    /// <summary>
    /// Saves the current filter, narrows it to this category, and picks a unit for later
    /// reselection from the selected unit, then the selected item, else UNIT_1. Input stays locked
    /// until the market items arrive.
    /// </summary>
    public void MarketButtonPressed()
    {
        previousMarketFilter.Set(inventoryManager.FilterMarketBlueprints);

        inventoryManager.FilterMarketBlueprints.Clear();
        inventoryManager.FilterMarketBlueprints.SwitchFilterByCategory(selectedCategory);

        UpgradeUnit? unit = categoryInfoSubcontroller.SelectedUnit;

        if (!unit.HasValue && upgradesListSubcontroller.SelectedUpgradeSubcontroller != null)
        {
            unit = upgradesListSubcontroller.SelectedUpgradeSubcontroller.DataModel.Unit;
        }

        if (!unit.HasValue)
        {
            unit = UpgradeUnit.UNIT_1;
        }

        inputLock = uiManager.LockInput();
        inventoryManager.GetMarketItems(items => OnMarketItemsGet(items, unit.Value));
    }

    /// <summary>
    /// Counts the market blueprints that pass the category filter; with none, a ticker is shown and
    /// the screen stays as it is. Otherwise the list is cleared and the inventory opens.
    /// </summary>
    private void OnMarketItemsGet(List<InventoryItemModel> items, UpgradeUnit unit)
    {
        UnlockInput();

        int count = 0;

        if(items != null)
        {
            foreach (InventoryItemModel item in items)
            {
                if (!item.IsBlueprint()) continue;

                if (inventoryManager.FilterMarketBlueprints.IsFilterByCategory(item.GetBlueprint().Category))
                {
                    count++;
                }
            }
        }

        if (count == 0)
        {
            tickersManager.ShowMessage("labelThereIsNoItemInSection");

            return;
        }

        upgradesListSubcontroller.Clear();

        OpenInventory(unit);
    }

    /// <summary>
    /// When the inventory closes, a one-shot OnShown handler restores the saved filter, rebuilds
    /// both panels and reselects the last bought item, the list's current selection, or else the
    /// unit passed in.
    /// </summary>
    private void OpenInventory(UpgradeUnit unit)
    {
        VMInventory vmInventory = uiManager.Open<VMInventory>();

        vmInventory.OnClosed += () =>
        {
            Action onShownAfterInventory = null;
            onShownAfterInventory = () =>
            {
                // Once, as the other OnShown handlers of this screen.
                OnShown -= onShownAfterInventory;
                inventoryManager.FilterMarketBlueprints.Set(previousMarketFilter);

                upgradesListSubcontroller.Init(selectedCategory);
                categoryInfoSubcontroller.Init(selectedCategory);

                if (vmInventory.LastBuyedInventoryItemId != 0)
                {
                    categoryInfoSubcontroller.SelectUnitSilent();
                    upgradesListSubcontroller.SetSelectionSilent(vmInventory.LastBuyedInventoryItemId);
                    OnItemSelected();
                }
                else if (upgradesListSubcontroller.SelectedUpgradeSubcontroller != null)
                {
                    OnItemSelected();
                }
                else
                {
                    categoryInfoSubcontroller.SelectUnitSilent(unit);
                    OnUnitSelected();
                }
            };
            OnShown += onShownAfterInventory;
        };

        // Called after the OnClosed subscription is in place.
        vmInventory.SetOpeningFromUpgrades();
    }

    /// <summary>
    /// Expects a selected item, which the Manage button's enabling rule in UpdateInfo ensures. The
    /// dialog's events only set locals, with the last added id kept; a one-shot OnShown handler
    /// then hands them to OnManageClosedCoroutine.
    /// </summary>
    public void ManageButtonPressed()
    {
        ManageBlueprintScreen screen = uiManager.Open<ManageBlueprintScreen>();
        screen.Init(upgradesListSubcontroller.SelectedUpgradeSubcontroller.DataModel);

        bool removed = false;
        int newBpId = 0;

        screen.BlueprintRemoved += () => removed = true;
        screen.BlueprintAdded += (id) => newBpId = id;

        Action onShownAfterManage = null;
        onShownAfterManage = () =>
        {
            OnShown -= onShownAfterManage;
            StartCoroutine(OnManageClosedCoroutine(removed, newBpId));
        };
        OnShown += onShownAfterManage;
    }

    /// <summary>
    /// With the blueprint removed and nothing added: if no other item exists for the unit and it
    /// has no active upgrade, the item becomes the default, else it is removed. With an addition, a
    /// blueprint of this category replaces the item; anything else only removes it. Without
    /// removal, a matching added blueprint is appended and selected.
    /// </summary>
    private IEnumerator OnManageClosedCoroutine(bool selectedUpgradeRemoved, int addedItemId)
    {
        UpgradeItemSubcontroller selectedUpgradeItem = upgradesListSubcontroller.SelectedUpgradeSubcontroller;

        UpgradeItemDataModel dataModel = selectedUpgradeItem.DataModel;

        UpgradeUnit unit = dataModel.Unit;

        if (selectedUpgradeRemoved)
        {
            if (addedItemId == 0)
            {
                // The selected item is passed in so that it is left out of the count for its unit.
                if (upgradesListSubcontroller.CountForUnit(unit, selectedUpgradeItem) == 0 &&
                    !PlayerCar.HaveActiveUpgrade(selectedCategory, unit))
                {
                    yield return StartCoroutine(upgradesListSubcontroller.ReplaceSelectedItemWithDefault());
                }
                else
                {
                    yield return StartCoroutine(upgradesListSubcontroller.RemoveSelectedItemAndCollapse());
                }

                if (upgradesListSubcontroller.SelectedUpgradeSubcontroller != null)
                {
                    upgradesListSubcontroller.SelectElement(upgradesListSubcontroller.SelectedUpgradeSubcontroller, false);
                }
                else
                {
                    categoryInfoSubcontroller.SelectUnitSilent(unit);
                    OnUnitSelected();
                }
            }
            else
            {
                InventoryItem itemToBlueprint = settings.Profile.GetInventoryItem(addedItemId);

                if (itemToBlueprint == null ||
                    !itemToBlueprint.IsBlueprint() ||
                    itemToBlueprint.UpgradeBlueprint.Category != selectedCategory)
                {
                    yield return StartCoroutine(upgradesListSubcontroller.RemoveSelectedItemAndCollapse());
                }
                else
                {
                    yield return StartCoroutine(upgradesListSubcontroller.ReplaceSelectedItemWithNew(itemToBlueprint));
                }

                categoryInfoSubcontroller.SelectUnitSilent(unit);
                OnUnitSelected();
            }
        }
        else
        {
            if (addedItemId == 0) yield break;

            InventoryItem itemToBlueprint = settings.Profile.GetInventoryItem(addedItemId);

            if (itemToBlueprint != null &&
                itemToBlueprint.IsBlueprint() &&
                itemToBlueprint.UpgradeBlueprint.Category == selectedCategory)
            {
                yield return StartCoroutine(upgradesListSubcontroller.AddNewItem(itemToBlueprint));
                upgradesListSubcontroller.SelectElement(itemToBlueprint.Id, false);
            }
            else
            {
                yield return null;
            }
        }
    }

    /// <summary>
    /// Safe to call repeatedly; a second call finds the field already null.
    /// </summary>
    private void UnlockInput()
    {
        if (inputLock != null) inputLock.Unlock();

        inputLock = null;
    }

    /// <summary>
    /// Input is released and Start is queued for the next time the screen is shown; removing before
    /// adding keeps at most one subscription.
    /// </summary>
    private void OnUpgradeFailed()
    {
        UnlockInput();

        OnShown -= Start;
        OnShown += Start;
    }

    /// <summary>
    /// Used before the install and removal animations so no second request can start while they
    /// run.
    /// </summary>
    private void DisableAllButtons()
    {
        manageButton.SetEnabled(false);
        installButton.SetEnabled(false);
        removeButton.SetEnabled(false);
        removeAllButton.SetEnabled(false);
    }

    /// <summary>
    /// A no-op outside the tutorial. Otherwise it ends the tutorial once, turns achievement
    /// processing back on after OnStart turned it off, and shows the car rank tooltip.
    /// </summary>
    private void ShowTutorialRankTooltip()
    {
        if (!tutorialIsActive) return;

        tutorialIsActive = false;
        categoryInfoSubcontroller.TutorialIsActive = false;

        tickersManager.DisableAchievementsProcessOnProfileUpdate = false;

        uiManager.TopPanel.ShowCarRankTooltip();
    }
}
