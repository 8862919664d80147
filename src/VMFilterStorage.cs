/*
 * Edits the storage blueprint filter through toggle buttons, and on OK checks that some stored
 * blueprint passes it. OnStart snapshots the live filter, fills the current car's brand, class and
 * tier block, and marks the toggles that are on. Each button changes the live filter inside
 * MarketManager at once and redraws the markers. Back restores the snapshot before closing, while
 * OK keeps the changes and closes only when a match exists. When storage items were given, closing
 * copies the filter into the storage tab's blueprint section and reopens that tab.
 */
using System.Collections.Generic;
using Car = EVTELIX.Cars.Car;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;
using UnityEngine;

public class VMFilterStorage : DeprecatedViewModelAbstract
{
    [Inject]
    private MarketManager inventoryManager;

    [Inject]
    private CarAssetManager carAssetManager;

    [Inject]
    private TickersManager tickersManager;

    [SerializeField]
    private UITexture carBrandTexture;

    [SerializeField]
    private UILabel carClassLabel;

    [SerializeField]
    private UILabel carTierLabel;

    // star
    [SerializeField]
    private UIRect selectionFilterOneStarRect;

    [SerializeField]
    private UIRect selectionFilterTwoStarsRect;

    [SerializeField]
    private UIRect selectionFilterThreeStarsRect;

    // category
    [SerializeField]
    private UIRect selectionFilterDrivetrainRect;

    [SerializeField]
    private UIRect selectionFilterEngineRect;

    [SerializeField]
    private UIRect selectionFilterInductionRect;

    [SerializeField]
    private UIRect selectionFilterIntakeRect;

    [SerializeField]
    private UIRect selectionFilterNitroRect;

    [SerializeField]
    private UIRect selectionFilterTiresRect;

    [SerializeField]
    private UIRect selectionFilterWeightRect;

    // car / car class tier
    [SerializeField]
    private UIRect selectionFilterCurrentCarRect;

    [SerializeField]
    private UIRect selectionFilterCarClassTierRect;

    // on sale
    [SerializeField]
    private UIRect selectionFilterOnlyOnSaleRect;


    /// <summary>
    /// Snapshot taken in OnStart, so back can undo every toggle made while the dialog was open.
    /// </summary>
    private readonly MarketManager.InventoryBlueprintsFilter previousFilter =
        new MarketManager.InventoryBlueprintsFilter();

    /// <summary>
    /// The live filter belongs to MarketManager, so each toggle takes effect there immediately, not
    /// only on OK.
    /// </summary>
    private MarketManager.InventoryBlueprintsFilter Filter
    {
        get { return inventoryManager.FilterStorageBlueprints; }
    }

    private void UpdateSelectionRects()
    {
        MarketManager.InventoryBlueprintsFilter f = this.Filter;

        // Each marker mirrors one filter flag. Star levels are checked as 1, 2 and 3.
        selectionFilterOneStarRect.SetVisibility(f.IsFilterByStars(1));
        selectionFilterTwoStarsRect.SetVisibility(f.IsFilterByStars(2));
        selectionFilterThreeStarsRect.SetVisibility(f.IsFilterByStars(3));

        // A category marker is shown only when some category filter is active and this category is
        // among them.
        selectionFilterDrivetrainRect.SetVisibility(f.HaveCategoryFilters() &&
                                                    f.IsFilterByCategory(UpgradeCategory.DRIVETRAIN));
        selectionFilterEngineRect.SetVisibility(f.HaveCategoryFilters() && f.IsFilterByCategory(UpgradeCategory.ENGINE));
        selectionFilterInductionRect.SetVisibility(f.HaveCategoryFilters() &&
                                                   f.IsFilterByCategory(UpgradeCategory.FORCED_INDUCTION));
        selectionFilterIntakeRect.SetVisibility(f.HaveCategoryFilters() && f.IsFilterByCategory(UpgradeCategory.INTAKE));
        selectionFilterNitroRect.SetVisibility(f.HaveCategoryFilters() && f.IsFilterByCategory(UpgradeCategory.NITRO));
        selectionFilterTiresRect.SetVisibility(f.HaveCategoryFilters() && f.IsFilterByCategory(UpgradeCategory.TIRES));
        selectionFilterWeightRect.SetVisibility(f.HaveCategoryFilters() && f.IsFilterByCategory(UpgradeCategory.WEIGHT));

        selectionFilterCurrentCarRect.SetVisibility(f.IsFilterByCar());
        selectionFilterCarClassTierRect.SetVisibility(f.IsFilterByCarClassTier());

        selectionFilterOnlyOnSaleRect.SetVisibility(f.IsFilterOnlyOnSale());
    }

    protected override void OnStart()
    {
        // Copied before any button can change the filter, so back restores the state the dialog
        // opened with.
        previousFilter.Set(Filter);

        // init car brand / class /tier block
        Car car = settings.Profile.PlayerCars.CurrentCar.StockCar;
        Texture2D logo = carAssetManager.GetBrandLogo(car.BrandName);
        carBrandTexture.mainTexture = logo;
        carClassLabel.text = car.Class.Localize().ToUpper();
        carTierLabel.text = car.Tier.Localize().ToUpper();
        // Race-tier cars get orange class and tier labels, (255, 144, 15) scaled to 0..1; all
        // other tiers get white.
        Color textColor = car.Tier == Tier.RACE ? new Color(255 / 255f, 144 / 255f, 15 / 255f, 255 / 255f) : Color.white;
        carClassLabel.color = carTierLabel.color = textColor;

        UpdateSelectionRects();
    }

    /// <summary>
    /// The inventory screen's storage tab opens the dialog on its cards: the choices then become
    /// the tab's blueprint filter, and the dialog goes back to the tab when it closes.
    /// </summary>
    public void SetStorageItems(List<NDataMarketItem> items)
    {
        // A non-null list is what makes OnClose hand the filter back to the storage tab.
        storageItems = items;
    }

    private List<NDataMarketItem> storageItems;

    protected override void OnClose()
    {
        if (storageItems != null)
        {
            // Runs on every close, including back, so after a back press the restored filter is
            // the one copied to the tab.
            this.Filter.CopyTo(inventoryManager.GetFilterForTab(InventoryTabType.Storage)[InventorySectionType.Blueprints]);
            VMNewStorage.OpenStorage(uiManager, InventorySectionType.Blueprints, false);
        }
    }

    public override void OnBackPressed()
    {
        // Restored before closing, so OnClose copies the filter as it was at opening.
        this.Filter.Set(previousFilter);
        CloseScreen();
    }

    public void ButtonResetFilters()
    {
        // Clear empties the live filter, but a later back press still restores the snapshot.
        this.Filter.Clear();
        UpdateSelectionRects();
    }

    public void ButtonFilterOneStar()
    {
        // Each star button flips only its own level, so several star levels can be on together.
        this.Filter.SetFilterByStars(1, !this.Filter.IsFilterByStars(1));
        UpdateSelectionRects();
    }

    public void ButtonFilterTwoStars()
    {
        this.Filter.SetFilterByStars(2, !this.Filter.IsFilterByStars(2));
        UpdateSelectionRects();
    }

    public void ButtonFilterThreeStars()
    {
        this.Filter.SetFilterByStars(3, !this.Filter.IsFilterByStars(3));
        UpdateSelectionRects();
    }

    public void ButtonFilterEngine()
    {
        this.SwitchCategoryFilter(UpgradeCategory.ENGINE);
    }

    public void ButtonFilterDrivetrain()
    {
        this.SwitchCategoryFilter(UpgradeCategory.DRIVETRAIN);
    }

    public void ButtonFilterInduction()
    {
        this.SwitchCategoryFilter(UpgradeCategory.FORCED_INDUCTION);
    }

    public void ButtonFilterIntake()
    {
        this.SwitchCategoryFilter(UpgradeCategory.INTAKE);
    }

    public void ButtonFilterNitro()
    {
        this.SwitchCategoryFilter(UpgradeCategory.NITRO);
    }

    public void ButtonFilterTires()
    {
        this.SwitchCategoryFilter(UpgradeCategory.TIRES);
    }

    public void ButtonFilterWeight()
    {
        this.SwitchCategoryFilter(UpgradeCategory.WEIGHT);
    }

    private void SwitchCategoryFilter(UpgradeCategory category)
    {
        // Category toggling is left to SwitchFilterByCategory, while the star and flag buttons
        // read the flag and set its opposite.
        this.Filter.SwitchFilterByCategory(category);
        UpdateSelectionRects();
    }

    public void ButtonFilterCurrentCar()
    {
        this.Filter.SetFilterByCar(!this.Filter.IsFilterByCar());
        UpdateSelectionRects();
    }

    public void ButtonFilterCarClassTier()
    {
        this.Filter.SetFilterByCarClassTier(!this.Filter.IsFilterByCarClassTier());
        UpdateSelectionRects();
    }

    public void ButtonFilterOnlyOnSale()
    {
        this.Filter.SetFilterOnlyOnSale(!this.Filter.IsFilterOnlyOnSale());
        UpdateSelectionRects();
    }

    public void ButtonOk()
    {
        // Only storage items are checked here; market items are never fetched.
        OnMarketItemsGetted(inventoryManager.GetStorageItems());
    }

    /// <summary>
    /// Closes the dialog at the first blueprint that passes every active test. With no active
    /// filter at all, the first blueprint in the list is enough.
    /// </summary>
    private void OnMarketItemsGetted(List<InventoryItemModel> marketItemModels)
    {
        if (marketItemModels != null)
        {
            foreach (InventoryItemModel itemModel in marketItemModels)
            {
                if (itemModel.IsBlueprint())
                {
                    if (this.Filter.HaveFilters())
                    {
                        // With only-on-sale set, blueprints whose LockMarket is false are skipped.
                        if (this.Filter.IsFilterOnlyOnSale() && itemModel.LockMarket == false)
                        {
                            continue;
                        }

                        UpgradeBlueprint blueprint = itemModel.GetBlueprint();
                        PlayerCar currentCar = settings.Profile.PlayerCars.CurrentCar;

                        // By car compares the blueprint's car id with the current car's stock id.
                        if (this.Filter.IsFilterByCar() && blueprint.CarId != currentCar.StockCar.Id)
                        {
                            continue;
                        }

                        if (this.Filter.IsFilterByCarClassTier())
                        {
                            // Looks up the blueprint's car by id in settings.Cars and requires the
                            // same class and tier as the current car.
                            Car car = settings.Cars[blueprint.CarId];
                            if (car.Class != currentCar.Class || car.Tier != currentCar.Tier)
                            {
                                continue;
                            }
                        }

                        if (this.Filter.HaveCategoryFilters() && this.Filter.IsFilterByCategory(blueprint.Category) == false)
                        {
                            continue;
                        }

                        // PlusPoints is the star level tested, so a blueprint with 2 plus points
                        // passes only when the two-star toggle is on.
                        if (this.Filter.HaveStarFilters() && this.Filter.IsFilterByStars(blueprint.PlusPoints) == false)
                        {
                            continue;
                        }
                    }

                    // One match is enough. Nothing is collected, and the filter stays set in
                    // MarketManager.
                    CloseScreen();
                    return;
                }
            }
        }

        // Reached for a null list, a list without blueprints, or when every blueprint was skipped.
        // The dialog stays open.
        this.tickersManager.ShowMessage("labelNoMoreItemsForMarketFilter");
    }

}
