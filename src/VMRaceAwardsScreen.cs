/*
 * Shows post-race rewards in up to three panels (consumables, car boosters, then a list of
 * blueprint-type items) and closes with an exit type passed to the caller's callback. Init, or
 * InitUndegroundResult for the underground-challenge variant, fills the shared data context.
 * OnStart opens the first panel that has content. The Next, Back and Ok handlers move between
 * panels and along the item list indexed by currentBlueprint. Items flagged NeedSlot can be
 * discarded or kept by buying one inventory slot, and the buying flag blocks item input while that
 * request is pending.
 */
using VMNotEnoughPremium = NotEnoughPremiumController;
using System;
using System.Collections.Generic;
using System.Linq;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

public class VMRaceAwardsScreen : VMAbstractResultScreenAlone
{
    [Inject]
    private CarAssetManager carAssetManager;
    [Inject]
    private MarketManager inventoryManager;
    [Inject]
    private TickersManager tickersManager;

    /// <summary>
    /// Created in OnAwake and bound to the root context; all panel visibility, button visibility
    /// and list data are read from and written to it.
    /// </summary>
    private NDataAwardsContext context;

    /// <summary>
    /// Receives the exit type and, only for BACK exits, the category of the upgrade blueprint on
    /// screen.
    /// </summary>
    private Action<RaceAwardsScreenExitType, UpgradeCategory?> onCloseCallback;
    /// <summary>
    /// Used only in underground mode, in place of playerStatistics.DiscardBlueprint.
    /// </summary>
    private Action onDiscardItem;
    private RaceAwardsScreenExitType preferredExitType;
    /// <summary>
    /// Index into context.Blueprints. OnDiscardPressed can push it to Count, which HideAwardsScreen
    /// clamps back for BACK exits.
    /// </summary>
    private int currentBlueprint;
    /// <summary>
    /// Set when the slot purchase starts and cleared by either purchase callback; most item buttons
    /// and Back do nothing while it is set.
    /// </summary>
    private bool buying;
    private bool undegroundChallenge;
    /// <summary>
    /// Captured in Init; InitUndegroundResult leaves it at its default of 0, so the booster panel
    /// is skipped there.
    /// </summary>
    private int boostersCount;

    [SerializeField]
    private GameObject upgradesButtonGO;

    [SerializeField]
    private GameObject blueprintParentGO;
    [SerializeField]
    private GameObject improverParentGO;
    [SerializeField]
    private GameObject wildCardParentGO;

    /// <summary>
    /// When set, SetBlueprints drops collected items carrying a wild card; pending items are added
    /// regardless.
    /// </summary>
    public bool IgnoreWildCards = false;

    public VMRaceAwardsScreen() : base() { }

    /// <summary>
    /// Writes into context, so it relies on OnAwake having created it; the panels are chosen later
    /// in OnStart from what this fills in.
    /// </summary>
    public void Init(Action<RaceAwardsScreenExitType, UpgradeCategory?> closeCallback, RaceAwardsScreenExitType exitType)
    {
        this.onCloseCallback = closeCallback;

        NDataTopCarInfo.SetButtonsJustBack();

        preferredExitType = exitType;

        // Without statistics, boostersCount stays 0 and the booster panel is treated as empty.
        if (playerStatistics != null)
        {
            boostersCount = playerStatistics.CollectedCarBoosters.Count;
        }

        SetBlueprints();
        SetCarBoosters();
        InputLocked = false;
    }

    /// <summary>
    /// Replaces the list with a single item. Upgrade stays hidden because ShowBluePrint leaves
    /// UpgradeVisibility alone in underground mode, and hardware back is ignored while
    /// undegroundChallenge is set.
    /// </summary>
    public void InitUndegroundResult(Action discardCallback, RaceAwardsScreenExitType exitType, InventoryItem item, bool needSlot)
    {
        onDiscardItem = discardCallback;
        preferredExitType = exitType;
        context.BlueprintsProperty.SetValue(new List<VMRaceAwardsScreen.Blueprint>() { new VMRaceAwardsScreen.Blueprint(item, needSlot) });
        context.UpgradeVisibility = false;
        undegroundChallenge = true;
        NDataTopCarInfo.SetButtonsNone();
        InputLocked = false;
    }

    protected override void OnAwake()
    {
        context = new NDataAwardsContext();
        RootContext.SetContext(context);
        InputLocked = true;
    }

    /// <summary>
    /// Priority is consumables, then boosters, then items. The first two branches return early, so
    /// QuickInfoActivate is only set when the item panel or no panel is shown.
    /// </summary>
    protected override void OnStart()
    {
        // The car, slot price and brand logo are only needed by the item panel; a missing logo
        // leaves the texture unset.
        if (context.Blueprints.Count > 0)
        {
            context.Car = Settings.Profile.PlayerCars.CurrentCar.StockCar;
            context.SlotPremiunPriceProperty.SetValue(Settings.GetPrice(network_commonConstants.INVENTORY_ADDITIONAL_SLOT_PRICE_ID).PremiumAmount);
            Texture2D brandLogo = carAssetManager.GetBrandLogo(context.Car.BrandName);
            if (brandLogo != null)
            {
                context.BrandTextureProperty.SetValue(brandLogo);
            }
        }

        bool hasConsumables = context.Consumables.Count > 0;
        if (hasConsumables)
        {
            SetAwardsScreenVisibility(true, false);
            // Next on the consumables panel appears only if a later panel has something to show.
            context.ConsumablesNextVisibilityProperty.SetValue(boostersCount > 0 || context.Blueprints.Count > 0);
            return;
        } 
        else if (boostersCount > 0)
        {
            SetAwardsScreenVisibility(false, false, true);
            context.BoostersNextVisibilityProperty.SetValue(context.Blueprints.Count > 0);
            return;
        }
        else if (context.Blueprints.Count > 0)
        {
            SetAwardsScreenVisibility(false, true, false);
            ShowBluePrint(currentBlueprint = 0);
        }

        NDataTopCarInfo ownerCarInfo = N2ORootContext.GetContext<NDataTopCarInfo>();
        ownerCarInfo.QuickInfoActivate = true;
    }

    /// <summary>
    /// Shows exactly one panel, with consumables winning over items and items over boosters. Called
    /// with no arguments, none of the branches runs and the visibility flags are left unchanged.
    /// </summary>
    public void SetAwardsScreenVisibility(bool consumablesVisible = false, bool blueprintsVisible = false, bool boosterVisible = false)
    {
        if (consumablesVisible)
        {
            context.ConsumablesVisibilityProperty.SetValue(true);
            context.BlueprintsVisibilityProperty.SetValue(false);
            context.BoostersVisibilityProperty.SetValue(false);
        }
        else if (blueprintsVisible)
        {
            context.ConsumablesVisibilityProperty.SetValue(false);
            context.BlueprintsVisibilityProperty.SetValue(true);
            context.BoostersVisibilityProperty.SetValue(false);
        }
        else if (boosterVisible)
        {
            context.ConsumablesVisibilityProperty.SetValue(false);
            context.BlueprintsVisibilityProperty.SetValue(false);
            context.BoostersVisibilityProperty.SetValue(true);
        }
    }

    protected override void OnHardwareBackPressed()
    {
        if (!undegroundChallenge)
        {
            OnBackPressed();
        }
    }

    /// <summary>
    /// Steps back one panel or one item, and closes with BACK from the first panel.
    /// </summary>
    public override void OnBackPressed()
    {
        if (InputLocked || buying) return;

        if (context.ConsumablesVisibility)
        {
            SetAwardsScreenVisibility();
            HideAwardsScreen(RaceAwardsScreenExitType.BACK);
        }
        else if (context.BoostersVisibility)
        {
            if (context.Consumables.Count > 0)
            {
                SetAwardsScreenVisibility(true);
                context.ConsumablesNextVisibilityProperty.SetValue(boostersCount > 0 || context.Blueprints.Count > 0);
            }
            else
            {
                SetAwardsScreenVisibility();
                HideAwardsScreen(RaceAwardsScreenExitType.BACK);
            }
        }
        else if (currentBlueprint > 0)
        {
            // Walks backwards past discarded items. Example with items [A, B (discarded), C] and
            // index 2: B is skipped and A is shown at index 0.
            for (; currentBlueprint > 0; )
            {
                Blueprint blueprint = context.Blueprints[--currentBlueprint];
                if (!blueprint.Discarded)
                {
                    ShowBluePrint(currentBlueprint);
                    return;
                }
            }
            // Every earlier item was discarded and currentBlueprint is now 0, so the recursive
            // call cannot re-enter this branch and falls through to boosters, consumables or
            // closing.
            OnBackPressed();
        }
        else if (boostersCount > 0)
        {
            // Going back from the item panel to boosters, so Next back to the items is shown.
            context.BoostersNextVisibilityProperty.SetValue(true);
            SetAwardsScreenVisibility(false, false, true);
        }
        else if (context.Consumables.Count > 0)
        {
            SetAwardsScreenVisibility(true);
            context.ConsumablesNextVisibilityProperty.SetValue(context.Blueprints.Count > 0);
        }
        else
        {
            HideAwardsScreen(RaceAwardsScreenExitType.BACK);
        }
    }

    /// <summary>
    /// Follows the same order as OnStart: boosters first if any, otherwise the first item.
    /// </summary>
    public void OnConsumablesNextPressed()
    {
        if (boostersCount > 0)
        {
            SetAwardsScreenVisibility(false, false, true);
            context.BoostersNextVisibilityProperty.SetValue(context.Blueprints.Count > 0);
        }
        else if (context.Blueprints.Count > 0)
        {
            SetAwardsScreenVisibility(false, true);
            ShowBluePrint(currentBlueprint = 0);
        }
    }

    public void OnConsumablesOkPressed()
    {
        HideAwardsScreen(preferredExitType);
    }

    /// <summary>
    /// Relies on Blueprints being non-empty, since ShowBluePrint indexes the list directly.
    /// </summary>
    public void OnBoostersNextPressed()
    {
        SetAwardsScreenVisibility(false, true);
        ShowBluePrint(currentBlueprint = 0);
    }

    public void OnBoostersOkPressed()
    {
        HideAwardsScreen(preferredExitType);
    }

    public void OnBlueprintsNextPressed()
    {
        if (buying) return;
        int next = currentBlueprint;
        // Finds the next item that is not discarded. If none remain after the current one, nothing
        // changes.
        while (next < context.Blueprints.Count() - 1)
        {
            next++;
            if (!context.Blueprints[next].Discarded)
            {
                ShowBluePrint(next);
                break;
            }
        }
    }

    public void OnBlueprintsOkPressed()
    {
        if (buying) return;
        HideAwardsScreen(preferredExitType);
    }

    /// <summary>
    /// Marks the item discarded and moves to the next index without skipping earlier discards.
    /// Example with two items at index 1: the index becomes 2 and the screen closes with
    /// preferredExitType.
    /// </summary>
    public void OnDiscardPressed()
    {
        if (buying) return;

        if (currentBlueprint >= 0 && currentBlueprint < context.Blueprints.Count)
        {
            if (!undegroundChallenge)
            {
                playerStatistics.DiscardBlueprint(context.Blueprints[currentBlueprint].InventoryItem);
            }
            else
            {
                onDiscardItem();
            }

            context.Blueprints[currentBlueprint].Discarded = true;
            ++currentBlueprint;
            if (currentBlueprint < context.Blueprints.Count)
            {
                ShowBluePrint(currentBlueprint);
            }
            else
            {
                HideAwardsScreen(preferredExitType);
            }
        }
    }

    public void OnUpgradePressed()
    {
        if (buying) return;
        HideAwardsScreen(RaceAwardsScreenExitType.UPGRADE);
    }

    public void OnBuySlotPressed()
    {
        if (buying) return;

        // Funds are checked locally before any request. When the balance is short, the
        // not-enough-premium screen opens and nothing is bought.
        int premiunPrice = Settings.GetPrice(network_commonConstants.INVENTORY_ADDITIONAL_SLOT_PRICE_ID).PremiumAmount;
        if (premiunPrice <= Settings.Profile.PremiumFunds)
        {
            ExecuteInventorySlotPurchase();
        }
        else
        {
            uiManager.Open<VMNotEnoughPremium>();
        }
    }

    /// <summary>
    /// Sets currentBlueprint and picks one of the three holders by which item field is set,
    /// creating a new subcontroller in it each time. Buy slot and Discard show only for items
    /// needing a slot. Ok shows only on the last item when no slot is pending, and Next on any item
    /// but the last.
    /// </summary>
    private void ShowBluePrint(int position)
    {
        currentBlueprint = position;
        Blueprint blueprint = context.Blueprints[currentBlueprint];

        if (blueprint.InventoryItem.__isset.upgradeBlueprint)
        {
            blueprintParentGO.gameObject.SetActive(true);
            improverParentGO.gameObject.SetActive(false);
            wildCardParentGO.gameObject.SetActive(false);
            AbstractItemSubcontroller.Create<ItemBigBlueprintSubcontroller>(blueprintParentGO, false).Init(blueprint.InventoryItem.UpgradeBlueprint);
        }
        else if (blueprint.InventoryItem.__isset.wildCard)
        {
            blueprintParentGO.gameObject.SetActive(false);
            improverParentGO.gameObject.SetActive(false);
            wildCardParentGO.gameObject.SetActive(true);
            AbstractItemSubcontroller.Create<ItemBigWildCardSubcontroller>(wildCardParentGO, false).Init(blueprint.InventoryItem.WildCard);
        }
        else if (blueprint.InventoryItem.__isset.upgradeBlueprintImprover)
        {
            blueprintParentGO.gameObject.SetActive(false);
            improverParentGO.gameObject.SetActive(true);
            wildCardParentGO.gameObject.SetActive(false);
            AbstractItemSubcontroller.Create<ItemBigImproverSubcontroller>(improverParentGO, false).Init(blueprint.InventoryItem.UpgradeBlueprintImprover, false);
        }

        context.BuySlotVisibilityProperty.SetValue(blueprint.NeedSlot);
        context.BlueprintsDiscardVisibilityProperty.SetValue(blueprint.NeedSlot);

        bool isLast = currentBlueprint == context.Blueprints.Count - 1;
        context.BlueprintsOkVisibilityProperty.SetValue(isLast && !blueprint.NeedSlot);
        context.BlueprintsNextVisibilityProperty.SetValue(!isLast);

        // Reads BuySlotVisibility, which was set just above from NeedSlot.
        string slotLabel = context.BuySlotVisibility ? "labelNoFreeSlots".Localize() : "labelSellBlueprintHint".Localize();

        if (!undegroundChallenge)
        {
            if (blueprint.InventoryItem.__isset.upgradeBlueprint)
            {
                // Upgrade is offered only for an upgrade blueprint that is already stored (no slot
                // needed) and whose category is unlocked.
                context.UpgradeVisibility = !context.BuySlotVisibility && Settings.Profile.Locks.IsUnlockedUpgrade(blueprint.TriftBlueprint.Category);
            }
            else
            {
                context.UpgradeVisibility = false;
            }
        }

        context.SlotsLabelProperty.SetValue(slotLabel);
        // The upgrades button stays hidden at career stage 0.
        upgradesButtonGO.SetActive(Settings.Profile.CareerStage > 0);
    }

    /// <summary>
    /// Collected items come first with NeedSlot false, then pending items that need a free slot, so
    /// any slot-needing items are at the end of the list.
    /// </summary>
    private void SetBlueprints()
    {
        List<Blueprint> blueprintList = new List<Blueprint>();

        foreach (InventoryItem item in playerStatistics.CollectedBlueprintItems)
        {
            if (!IgnoreWildCards || !item.__isset.wildCard)
                blueprintList.Add(new Blueprint(item, false));
        }

        foreach (InventoryItem item in playerStatistics.PendingBlueprintItems)
        {
            blueprintList.Add(new Blueprint(item, true));
        }
        context.BlueprintsProperty.SetValue(blueprintList);
    }

    /// <summary>
    /// Fills one of four fixed booster slots per entry, in the collection's enumeration order. A
    /// fifth entry would index past the arrays and throw IndexOutOfRangeException.
    /// </summary>
    private void SetCarBoosters()
    {
        EZData.Property<NDataCarBooster>[] boosterPropertys = new EZData.Property<NDataCarBooster>[] { context.Booster1Property, context.Booster2Property, context.Booster3Property, context.Booster4Property };
        EZData.BoolProperty[] showBoosterPropertys = new EZData.BoolProperty[] { context.ShowBooster1Property, context.ShowBooster2Property, context.ShowBooster3Property, context.ShowBooster4Property };

        int propertyIndex = 0;

        foreach (var boosterCount in playerStatistics.CollectedCarBoosters)
        {
            boosterPropertys[propertyIndex].SetValue(new NDataCarBooster());
            showBoosterPropertys[propertyIndex].SetValue(true);
            context.SetCarBooster(boosterPropertys[propertyIndex++].GetValue(), boosterCount.Key, boosterCount.Value);
        }
    }

    /// <summary>
    /// Requests one slot and passes the current item's id as the list of items to discard; both
    /// callbacks clear buying.
    /// </summary>
    private void ExecuteInventorySlotPurchase()
    {
        buying = true;
        Price price = Settings.GetPrice(network_commonConstants.INVENTORY_ADDITIONAL_SLOT_PRICE_ID);

        List<int> itemsToDiscard = new List<int>();
        Blueprint currentBlueprintItem = context.Blueprints[currentBlueprint];

        itemsToDiscard.Add(currentBlueprintItem.InventoryItem.Id);
        inventoryManager.PurchaseSlots(1, price, itemsToDiscard, () => OnInventorySlotPurchaseSuccess(), exception => OnInventorySlotPurchaseError());
    }

    /// <summary>
    /// Clearing NeedSlot makes the redraw hide Buy slot and Discard and possibly show Ok or
    /// Upgrade. Outside underground mode, the item is also recorded as collected.
    /// </summary>
    private void OnInventorySlotPurchaseSuccess()
    {
        buying = false;
        Blueprint blueprint = context.Blueprints[currentBlueprint];
        blueprint.NeedSlot = false;

        if (!undegroundChallenge)
        {
            playerStatistics.CollectBlueprint(blueprint.InventoryItem);
        }

        ShowBluePrint(currentBlueprint);
    }

    /// <summary>
    /// Redraws the same item with its slot still needed, so Buy slot and Discard remain available.
    /// </summary>
    private void OnInventorySlotPurchaseError()
    {
        buying = false;
        ShowBluePrint(currentBlueprint);
        uiManager.Alert("Inventory slot purchase failed");
    }

    /// <summary>
    /// BACK closes immediately and reports the current upgrade blueprint's category. Any other exit
    /// first compares pending items with free storage.
    /// </summary>
    private void HideAwardsScreen(RaceAwardsScreenExitType exitType)
    {
        UpgradeCategory? blueprintUpgradeCategory = null;

        if (exitType == RaceAwardsScreenExitType.BACK)
        {
            // Example: with three items and the last discarded, the index is 3 and is clamped to
            // 2. ElementAtOrDefault gives null for an empty list, so no category is reported.
            if (currentBlueprint > 0 && currentBlueprint >= context.Blueprints.Count)
            {
                currentBlueprint = context.Blueprints.Count - 1;
            }

            Blueprint blueprint = context.Blueprints.ElementAtOrDefault(currentBlueprint);
            if (blueprint != null && blueprint.InventoryItem.__isset.upgradeBlueprint)
            {
                blueprintUpgradeCategory = blueprint.InventoryItem.UpgradeBlueprint.Category;
            }
        }

        if (exitType != RaceAwardsScreenExitType.BACK)
        {
            int upgradeCount = playerStatistics.PendingBlueprintItems.Count;
            int freeStorageSlots = Settings.Profile.FreeStorageSlotsCount;

            // Example: 3 pending items and 1 free slot shows the "some lost" ticker, while 0 free
            // slots shows the full-storage one. In this branch the screen stays open and no
            // callback runs here.
            if (upgradeCount != 0 && upgradeCount > freeStorageSlots)
            {
                string loseDescription = upgradeCount > 0 && freeStorageSlots == 0 ? "labelFullStorageLostUpgrades" : "labelLostSomeUpgrades";
                tickersManager.ShowMessage(loseDescription);
            }
            else
            {
                HideScreenAfterTicker(exitType, blueprintUpgradeCategory);
            }
        }
        else
        {
            // Top car info is closed before the screen and callback, except in underground mode.
            if (!undegroundChallenge)
            {
                uiManager.TryCloseScreen<VMTopCarInfo>();
            }
            CloseScreen();

            if (onCloseCallback != null)
            {
                onCloseCallback(exitType, blueprintUpgradeCategory);
            }
        }
    }

    /// <summary>
    /// With a callback, it runs before CloseScreen and top car info is not closed here. Without
    /// one, top car info is closed unless in underground mode.
    /// </summary>
    private void HideScreenAfterTicker(RaceAwardsScreenExitType exitType, UpgradeCategory? blueprint = null)
    {
        if (onCloseCallback != null)
        {
            onCloseCallback(exitType, blueprint);
            CloseScreen();
        }
        else
        {
            if (!undegroundChallenge)
            {
                uiManager.TryCloseScreen<VMTopCarInfo>();
            }
            CloseScreen();
        }
    }

    /// <summary>
    /// Holds one reward item plus its per-screen state. TriftBlueprint is taken from
    /// UpgradeBlueprint whatever the item type, and its Category is read only for items with
    /// upgradeBlueprint set.
    /// </summary>
    public class Blueprint
    {
        public readonly InventoryItem InventoryItem;
        public readonly UpgradeBlueprint TriftBlueprint;
        /// <summary>
        /// Cleared after a successful slot purchase.
        /// </summary>
        public bool NeedSlot;
        /// <summary>
        /// Set by OnDiscardPressed; Next and Back navigation skip items with this flag.
        /// </summary>
        public bool Discarded;

        public Blueprint(InventoryItem item, bool needSlot)
        {
            InventoryItem = item;
            TriftBlueprint = item.UpgradeBlueprint;
            NeedSlot = needSlot;
        }
    }
}
