/*
 * Edits a reroll or improver filter, either the market one or the storage one, and on OK checks
 * that some item passes it. MarketFilters picks which MarketManager filter is live, and Rerolls
 * picks the item kind; SetStorageItems and SectionType switch both for the storage case. OnStart
 * snapshots the filter and hides the by-car and three-star buttons where they do not apply. Back
 * restores the snapshot. Closing with storage items copies the filter into the storage tab's
 * section and reopens that tab.
 */
using System.Collections.Generic;
using UnityEngine;

public class VMFilterUpgradeCard : DeprecatedViewModelAbstract {
    [Inject]
    MarketManager inventoryManager;

    [Inject]
    private TickersManager tickersManager;

    [SerializeField]
    private UIRect selectionFilterByCarRect;

    [SerializeField]
    private UIRect selectionFilterOneStarRect;

    [SerializeField]
    private UIRect selectionFilterTwoStarsRect;

    [SerializeField]
    private UIRect selectionFilterThreeStarsRect;

    [SerializeField]
    private GameObject buttonFilterByCarGO;

    [SerializeField]
    private GameObject buttonFilterThreeStarsGO;

    [SerializeField]
    private NguiLayouts.NguiLayout buttonsLayout;

    /// <summary>
    /// True edits the market filter and fetches market items on OK. False edits the storage filter
    /// and offers the by-car toggle.
    /// </summary>
    public bool MarketFilters = true;

    /// <summary>
    /// True tests reroll items and shows the three-star button; false tests improvers.
    /// </summary>
    public bool Rerolls = true;

    private readonly MarketManager.InventoryImproversFilter previousFilter = new MarketManager.InventoryImproversFilter();

    /// <summary>
    /// Resolved on every access, so MarketFilters must be set before OnStart takes the snapshot, or
    /// back restores into the other filter.
    /// </summary>
    private MarketManager.InventoryImproversFilter Filter {
        get { return MarketFilters ? inventoryManager.FilterMarketImprovers : inventoryManager.FilterStorageImprovers; }
    }

    private List<NDataMarketItem> storageItems;

    /// <summary>
    /// Defaults to rerolls. Setting it through SectionType keeps Rerolls in step.
    /// </summary>
    private InventorySectionType sectionType = InventorySectionType.ReRolls;

    /// <summary>
    /// The inventory screen's storage tab opens the dialog on its cards: the choices then become
    /// the filter of the tab's section, and the dialog goes back to the tab when it closes.
    /// </summary>
    public void SetStorageItems(List<NDataMarketItem> items) {
        storageItems = items;
        // Switches to the storage filter before redrawing, so the markers reflect that filter.
        MarketFilters = false;
        UpdateSelectionRects();
    }

    /// <summary>
    /// The storage tab's section: the rerolls or the improvers.
    /// </summary>
    public InventorySectionType SectionType {
        get { return sectionType; }
        set {
            sectionType = value;
            Rerolls = value == InventorySectionType.ReRolls;
        }
    }

    /// <summary>
    /// Whether the storage tab was opened from the mechanic, which it is again on return.
    /// </summary>
    public bool StorageFromMechanic { get; set; }

    protected override void OnClose() {
        if (storageItems != null) {
            this.Filter.CopyTo(inventoryManager.GetFilterForTab(InventoryTabType.Storage)[sectionType]);
            VMNewStorage.OpenStorage(uiManager, sectionType, StorageFromMechanic);
        }
    }

    private void UpdateSelectionRects() {
        // The by-car marker is updated only for the storage filter, matching the button OnStart
        // shows.
        if (MarketFilters == false) {
            this.selectionFilterByCarRect.SetVisibility(Filter.IsFilterByCar());
        }

        this.selectionFilterOneStarRect.SetVisibility(this.Filter.IsFilterByStars(1));
        this.selectionFilterTwoStarsRect.SetVisibility(this.Filter.IsFilterByStars(2));
        this.selectionFilterThreeStarsRect.SetVisibility(this.Filter.IsFilterByStars(3));
    }

    protected override void OnStart() {
        previousFilter.Set(this.Filter);

        buttonFilterByCarGO.SetActive(MarketFilters == false);
        // The three-star button is offered only for rerolls.
        buttonFilterThreeStarsGO.SetActive(Rerolls);
        buttonsLayout.ForceExecute();

        this.UpdateSelectionRects();
    }

    public override void OnBackPressed() {
        this.Filter.Set(previousFilter);
        CloseScreen();
    }

    public void ButtonResetFilters() {
        this.Filter.Clear();
        this.UpdateSelectionRects();
    }

    public void ButtonFilterByCar() {
        this.Filter.SetFilterByCar(!this.Filter.IsFilterByCar());
        this.UpdateSelectionRects();
    }

    public void ButtonFilterOneStar() {
        this.Filter.SetFilterByStars(1, !this.Filter.IsFilterByStars(1));
        this.UpdateSelectionRects();
    }

    public void ButtonFilterTwoStars() {
        this.Filter.SetFilterByStars(2, !this.Filter.IsFilterByStars(2));
        this.UpdateSelectionRects();
    }

    public void ButtonFilterThreeStars() {
        this.Filter.SetFilterByStars(3, !this.Filter.IsFilterByStars(3));
        this.UpdateSelectionRects();
    }

    public void ButtonOk() {
        if (MarketFilters) {
            // Input is locked while the market items load and unlocked in the callback before they
            // are checked.
            UIManager.InputLock inputLock = this.uiManager.LockInput();
            inventoryManager.GetMarketItems(l => {
                inputLock.Unlock();
                OnMarketItemsGetted(l);
            });
        }
        else {
            OnMarketItemsGetted(inventoryManager.GetStorageItems());
        }
    }

    void OnMarketItemsGetted(List<InventoryItemModel> itemModels) {
        if (itemModels != null)
        {
            foreach (InventoryItemModel itemModel in itemModels)
            {
                // Only items of the current kind are tested; items of other kinds are passed over.
                if ((Rerolls && itemModel.IsReroll()) || (Rerolls == false && itemModel.IsImprover()))
                {
                    // By car applies only to the storage filter and compares the improver's car id
                    // with the current car's stock id.
                    if (MarketFilters == false && this.Filter.IsFilterByCar())
                    {
                        int carId = settings.Profile.PlayerCars.CurrentCar.StockCar.Id;
                        if (itemModel.GetImprover().CarId != carId)
                        {
                            continue;
                        }
                    }

                    if (this.Filter.HaveStarFilters())
                    {
                        // An item passes only when its own star count has its toggle on. For
                        // example, a 3-star reroll is skipped when only the one-star toggle is
                        // set.
                        int stars = itemModel.GetImproverStars();
                        if (this.Filter.IsFilterByStars(stars) == false)
                        {
                            continue;
                        }
                    }

                    CloseScreen();
                    return;
                }
            }
        }

        // Shown for a null list or when no item of the kind passes. The dialog stays open.
        tickersManager.ShowMessage("labelNoMoreItemsForMarketFilter");
    }
}
