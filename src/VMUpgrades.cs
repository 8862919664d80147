/*
 * Drives the upgrade screen for one category of the current player car. OnContextInitEvent builds
 * a fresh context, and FillUpgrades lists every available entry for each unit. Picking an entry
 * runs OnUpgradeSelected, which stores it in selectedData and copies its flags, price, stat
 * effects and chart data into the context. Install, uninstall and sell actions work on
 * selectedData through the client inside errorHandler.Execute. Success and failure both end in
 * Refresh, which rebuilds the list, selects the matching entry again and refreshes the buttons and
 * chart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EZReflection;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;
using UnityEngine;

public class VMUpgrades : ViewModelWithContextAbstract
{
    [Inject]
    private EVTELIX.Network.Client client;
    
    [Inject]
    private ErrorHandler errorHandler;
    
    [Inject]
    private MarketManager marketManager;
    
    [Inject]
    private MechanicManager mechanicManager;
    
    [Inject]
    private EnvironmentManager environmentManager;

    /// <summary>
    /// Inventory id of a blueprint to preselect when the screen opens. Only values above zero
    /// trigger the search in SelectBlueprintIfCameFromStorage.
    /// </summary>
    public static int SelectedStorageBlueprint = 0;
    /// <summary>
    /// Static category that every fill, refresh and filter call in this class reads. It has to be
    /// set before the context is initialised.
    /// </summary>
    public static UpgradeCategory UpgradesCategory;
    
    [SerializeField]
    private ResourcesForUpgrade resourcesForUpgrade;

    /// <summary>
    /// These buttons are disabled while a server request runs. Refresh calls FireOnChange on each
    /// of them afterwards.
    /// </summary>
    [SerializeField] 
    private List<UIButtonN2O> buttons;
    
    
    /// <summary>
    /// The entry that actions work on. Only OnUpgradeSelected assigns it a value.
    /// OnContextInitEvent and Refresh clear it to null.
    /// </summary>
    private NDataUpgradeContext selectedData;

    /// <summary>
    /// Uses an "as" cast, so this is null if Context was set to any other type.
    /// </summary>
    private VMUpgradesContext ContextUprgades
    {
        get { return Context as VMUpgradesContext; }
    }

    protected override void OnBackEvent()
    {
        View.CloseAndOpenAnotherView<VMUpgradeCategories>();
    }

    /// <summary>
    /// Each call creates a new context. The selection handler is therefore attached to that new
    /// list, and the list is filled only after the handler is attached.
    /// </summary>
    protected override void OnContextInitEvent()
    {
        var playerCar = Settings.Profile.PlayerCars.CurrentCar;

        selectedData = null;
        Context = new VMUpgradesContext();

        var categoryName = UpgradesCategory.ToString();
        // Capitalises only the first letter of the enum name, so a category named BRAKES gives the
        // sprite "Category-Brakes".
        var sprite = categoryName.Substring(0, 1).ToUpper() + categoryName.Substring(1).ToLower();
        ContextUprgades.CurrentCategorySpriteNameProperty.SetValue("Category-" + sprite);

        // Missing or null dictionaries are replaced with empty ones, so NodesShortInfo.Set always
        // receives non-null maps. Refresh repeats the same lookup.
        var activeUpgrades = playerCar.ActiveUpgrades != null && playerCar.ActiveUpgrades.ContainsKey(UpgradesCategory)
            ? playerCar.ActiveUpgrades[UpgradesCategory]
            : new Dictionary<UpgradeUnit, int>();
        var purchasedUpgrades = playerCar.PurchasedUpgrades != null &&
                                playerCar.PurchasedUpgrades.ContainsKey(UpgradesCategory)
            ? playerCar.PurchasedUpgrades[UpgradesCategory]
            : new Dictionary<UpgradeUnit, Dictionary<int, PlayerCarUpgrade>>();

        ContextUprgades.NodesShortInfo.Set(Settings.Profile, playerCar.StockCar, UpgradesCategory, activeUpgrades, purchasedUpgrades);

        ContextUprgades.CategoryNameProperty.SetValue(Localization.Get("UpgradeCategory_" + UpgradesCategory));
        ContextUprgades.CategoryIntProperty.SetValue((int) UpgradesCategory);
        ContextUprgades.NodeNameProperty.SetValue(string.Empty);

        ContextUprgades.UpgradesList.OnSelectionChange += OnUpgradeSelected;
        
        FillUpgrades();
        
        var topCarInfo = N2ORootContext.GetOrCreateContext<NDataTopCarInfo>();
        topCarInfo.SetCar(Settings.Profile.PlayerCars.CurrentCar);
        topCarInfo.SetButtonsUpgradeCategories(this);
    }

    /// <summary>
    /// Runs after the list is filled, so the preselection has entries to choose from. It also turns
    /// off the garage's viewCarController component while this screen is open.
    /// </summary>
    protected override void OnInitEvent()
    {
        UIRootManager.OpenView<VMTopCarInfo>();
        SelectBlueprintIfCameFromStorage();
        var garage = environmentManager.GetEnvironment<GarageEnvironment>();
        garage.viewCarController.enabled = false;
    }

    protected override void OnStartEvent()
    {
        // The storage background is closed first, and only if it is currently shown, before base
        // start handling runs.
        var storageView = UIRootManager.GetView<VMStorageBackground>();
        if (storageView != null && storageView.Shown)
        {
            storageView.View.Close(null);
        }
        
        base.OnStartEvent();
    }

    protected override void OnShownEvent()
    {
        mechanicManager.ShowWorkCompletePopup(View);
    }

    public override void OnLayerShown()
    {
        // Records this view's name in the navigation history and binds the top bar's category
        // buttons to this view again.
        history.Push(name);
        var topCarInfo = N2ORootContext.GetOrCreateContext<NDataTopCarInfo>();
        topCarInfo.SetButtonsUpgradeCategories(this);
    }

    /// <summary>
    /// Maps a button name to a unit name by removing "Node" and adding the prefix "UNIT_", so
    /// "NodeTurbo" becomes "UNIT_Turbo". The first entry of that unit that is installed wins. If
    /// none is installed, the unit's first entry is chosen. If the unit has no entries at all,
    /// index 0 is selected.
    /// </summary>
    public void UnitPressed(string unitButtonName)
    {
        var upgradeUnitName = "UNIT_" + unitButtonName.Replace("Node", string.Empty);
        int ? firstInstalledUpgrade = null;
        // Despite its name, firstInstalledUpgrade holds the index of the first entry of the unit,
        // whether or not it is installed.
        for (var i = 0; i < ContextUprgades.UpgradesList.ItemsCount; i++)
        {
            var upgradeData = ContextUprgades.UpgradesList.GetItem(i);

            if (upgradeData.Unit.ToString().Equals(upgradeUnitName))
            {
                if (firstInstalledUpgrade == null)
                {
                    firstInstalledUpgrade = i;
                }
                
                if (upgradeData.IsInstalled)
                {
                    ContextUprgades.UpgradesList.SelectItem(i);
                    return;
                }
            }
        }

        if (firstInstalledUpgrade != null)
        {
            ContextUprgades.UpgradesList.SelectItem((int)firstInstalledUpgrade);
        }
        else
        {
            ContextUprgades.UpgradesList.SelectItem(0);
        }
    }

    /// <summary>
    /// Does nothing if no entry is selected or the entry is already installed.
    /// </summary>
    public void InstallUpgrade()
    {
        if (selectedData == null || selectedData.IsInstalled)
        {
            return;
        }

        var totalPrice = selectedData.Price;
        // A purchase goes through immediately only when the player can afford it and no premium
        // currency is involved. In every other case the shortfall dialog opens.
        if (totalPrice.IsEnough(Settings.Profile) && totalPrice.PremiumAmount == 0)
        {
            OnBuyConfirmed(totalPrice);
        }
        else
        {
            UIRootManager.OpenView<VMNotEnoughFundsAndConsumables>(viewModel =>
            {
                VMNotEnoughFundsAndConsumables vm = (VMNotEnoughFundsAndConsumables) viewModel;
                // The dialog receives the price after SubtractMissingToPremiumIfRequired along
                // with the full price. Its confirm callback checks premium funds before buying; if
                // they fall short, it opens the not-enough-premium view.
                var discount = totalPrice.SubtractMissingToPremiumIfRequired(Settings, Settings.Profile, selectedData.PlayerCar.StockCar);
                vm.InitContext(discount, totalPrice, () =>
                {
                    if (totalPrice.IsEnoughPremiumFunds(Settings.Profile))
                    {
                        OnBuyConfirmed(totalPrice);
                    }
                    else
                    {
                        UIRootManager.OpenView("View-NotEnoughPremium");
                    }
                });
            });
        }
    }
    
    /// <summary>
    /// Disables the action buttons, then sends one of three request shapes depending on the kind of
    /// entry. The chart is refreshed straight away, before any server answer arrives.
    /// </summary>
    private void OnBuyConfirmed(Price price)
    {
        buttons.ForEach(b => b.SetEnabled(false));

        if (selectedData.IsDefault())
        {
            Execute(price, ExecuteDefault);
        }
        else if (selectedData.IsUpgrade())
        {
            Execute(price, ExecuteUpgrade);
        }
        else
        {
            Execute(price, ExecuteBlueprint);
        }

        RefreshChart();
    }

    /// <summary>
    /// Runs the chosen request inside errorHandler.Execute and passes along the failure callback
    /// the handler supplies.
    /// </summary>
    private void Execute(Price price, Action<Price, Action<Exception>> proc)
    {
        errorHandler.Execute(onFailure =>
        {
            proc(price, onFailure);
        });
    }

    /// <summary>
    /// A default entry has no stored id, so it is sent with its schema using the shorter Upgrade
    /// call.
    /// </summary>
    private void ExecuteDefault(Price price, Action<Exception> onFailure)
    {
        client.Upgrade(
            selectedData.PlayerCar,
            selectedData.Category,
            selectedData.Unit,
            selectedData.Schema,
            price,
            Refresh, 
            exception =>
            {
                // On failure the screen is rebuilt around the current selection first, so the list
                // and buttons are restored before the error handler runs.
                Refresh(0);
                onFailure(exception);
            }
        );
    }

    /// <summary>
    /// A purchased upgrade sends its id in the slot before the null. A blueprint, handled next,
    /// sends its id in the slot after the null.
    /// </summary>
    private void ExecuteUpgrade(Price price, Action<Exception> onFailure)
    {
        client.Upgrade(
            selectedData.PlayerCar,
            selectedData.Category,
            selectedData.Unit,
            selectedData.Id,
            null,
            price,
            Refresh,
            exception =>
            {
                Refresh(0);
                onFailure(exception);
            }
        );
    }

    private void ExecuteBlueprint(Price price, Action<Exception> onFailure)
    {
        client.Upgrade(
            selectedData.PlayerCar,
            selectedData.Category,
            selectedData.Unit,
            null,
            selectedData.Id,
            price,
            Refresh,
            exception =>
            {
                Refresh(0);
                onFailure(exception);
            }
        );
    }
    
    /// <summary>
    /// Only an installed selected entry can be uninstalled. In every other case this does nothing.
    /// </summary>
    public void UnInstallUpgrade()
    {
        if (selectedData == null)
        {
            return;    
        }

        if (!selectedData.IsInstalled)
        {
            return;
        }

        buttons.ForEach(b => b.SetEnabled(false));

        errorHandler.Execute(ExecuteUninstall);
    }

    /// <summary>
    /// Uninstalling sends id 0, no blueprint and an empty Price, and uses the same success and
    /// failure handling as installs.
    /// </summary>
    private void ExecuteUninstall(Action<Exception> onFailure)
    {
        client.Upgrade(
            selectedData.PlayerCar,
            selectedData.Category,
            selectedData.Unit,
            0,
            null, 
            new Price(),
            Refresh,
            exception =>
            {
                Refresh(0);
                onFailure(exception);
            }
        );    
    }
    
    public void SellUpgrade()
    {
        errorHandler.Execute(ExecuteInventoryItemSale);
    }
    
    private void ExecuteInventoryItemSale(Action<Exception> onFailure)
    {
        // A blueprint is sold using its inventory item id. A purchased upgrade is sold using its
        // id, upgrade, category and unit.
        if (selectedData.BlueprintItem != null)
        {
            NDataSellingItem.GetOrAdd().Init(selectedData.BlueprintItem.Id);
        }
        else
        {
            NDataSellingItem.GetOrAdd().InitUpgrade(selectedData.Id, selectedData.CarUpgrade, selectedData.Category, selectedData.Unit);
        }

        // The third argument is a callback that rebuilds this screen with Refresh(0).
        UIRootManager.OpenView<VMStorageSell>(
            null,
            null,
            vm => Refresh(0)    
        );
    }

    /// <summary>
    /// Clears the market tab's blueprint filter and limits it to this category before switching to
    /// the storage view.
    /// </summary>
    public void OpenMarket()
    {
        var filter = marketManager.GetFilterForTab(InventoryTabType.Market);
        var blueprintFilter = filter[InventorySectionType.Blueprints];
        blueprintFilter.ClearFilter();
        blueprintFilter.AddCategoryToFilter(UpgradesCategory);
       
        View.CloseAndOpenAnotherView<VMNewStorage>();
    }

    /// <summary>
    /// Entries are added per unit, in enum order. Units the stock car cannot take are skipped.
    /// </summary>
    void FillUpgrades()
    {
        ContextUprgades.UpgradesList.Clear();
        var playerCar = Settings.Profile.PlayerCars.CurrentCar;
        
        foreach (UpgradeUnit unit in Enum.GetValues(typeof(UpgradeUnit)))
        {
            if (!playerCar.StockCar.HasUpgrade(UpgradesCategory, unit))
            {
                continue;
            }

            var installedUpgrades = playerCar.GetPurchasedUpgrades(UpgradesCategory, unit);
            var defaultSchemaId = playerCar.StockCar.GetDefaultUpgradeSchema(UpgradesCategory, unit);

            // A default entry is listed only when a default schema exists and nothing has been
            // purchased for the unit yet.
            if (defaultSchemaId != null && installedUpgrades.Count == 0)
            {
                var defaultData = new NDataUpgradeContext(playerCar, UpgradesCategory, unit).SetDefault((short) defaultSchemaId);
                ContextUprgades.AddUpgradeDataToList(defaultData);
            }

            foreach (var upgrade in installedUpgrades)
            {
                var upgradeData = new NDataUpgradeContext(playerCar, UpgradesCategory, unit).SetUpgrade(upgrade.Key, upgrade.Value);
                ContextUprgades.AddUpgradeDataToList(upgradeData);
            }

            var newItems = new List<InventoryItem>();
            var items = new List<InventoryItem>();

            // Locked blueprints are left out. The rest are split so that new ones are listed
            // before the others, with each group keeping the profile's order.
            foreach (var inventoryItem in Settings.Profile.GetBlueprints(playerCar.StockCar.Id, UpgradesCategory, unit))
            {
                if (inventoryItem.Locked)
                {
                    continue;
                }

                if (Settings.Profile.NewUpgrades.IsNew(inventoryItem))
                {
                    newItems.Add(inventoryItem);
                }
                else
                {
                    items.Add(inventoryItem);
                }
            }

            foreach (var inventoryItem in newItems)
            {
                var inventoryData = new NDataUpgradeContext(playerCar, UpgradesCategory, unit).SetBlueprint(inventoryItem);
                ContextUprgades.AddUpgradeDataToList(inventoryData);
            }

            foreach (var inventoryItem in items)
            {
                var inventoryData = new NDataUpgradeContext(playerCar, UpgradesCategory, unit).SetBlueprint(inventoryItem);
                ContextUprgades.AddUpgradeDataToList(inventoryData);
            }
        }
    }

    /// <summary>
    /// If the stored blueprint id matches no entry, nothing is selected. When the stored id is not
    /// above zero, the first entry is selected. An empty list selects nothing.
    /// </summary>
    private void SelectBlueprintIfCameFromStorage()
    {
        if (ContextUprgades.UpgradesList.Count > 0)
        {
            if (SelectedStorageBlueprint > 0)
            {
                for (var i = 0; i < ContextUprgades.UpgradesList.ItemsCount; i++)
                {
                    var upgradeData = ContextUprgades.UpgradesList.GetItem(i);
                    if (upgradeData.IsBlueprint() && upgradeData.BlueprintItem.Id == SelectedStorageBlueprint)
                    {
                        ContextUprgades.UpgradesList.SelectItem(i);
                        return;
                    }
                }
            }
            else
            {
                ContextUprgades.UpgradesList.SelectItem(0);
            }
        }
    }

    /// <summary>
    /// Selection changes that leave nothing selected are ignored, so selectedData keeps its
    /// previous entry.
    /// </summary>
    void OnUpgradeSelected()
    {
        if (ContextUprgades.UpgradesList.SelectedItem == null)
        {
            return;
        }

        selectedData = ContextUprgades.UpgradesList.SelectedItem;

        if (resourcesForUpgrade != null)
        {
            resourcesForUpgrade.UpdateRequired(selectedData.Price);
        }

        ContextUprgades.NodeNameProperty.SetValue(Localization.Get("Upgrade_" + selectedData.Category + "_" + selectedData.Unit));
        ContextUprgades.NodesShortInfo.SetSelected((int) selectedData.Unit);
        // Opening a blueprint clears its new mark in the profile and on the entry, and marks it as
        // an inventory item.
        if (selectedData.IsBlueprint())
        {
            Settings.Profile.NewUpgrades.UnMarkBlueprint(selectedData.BlueprintItem);
            selectedData.IsNewProperty.SetValue(false);
            selectedData.IsInventoryProperty.SetValue(true);
        }

        ContextUprgades.IsInstalledProperty.SetValue(selectedData.IsInstalled);
        // An entry can be sold only when it is not installed and is either an inventory item or
        // has a purchased car upgrade.
        ContextUprgades.CanBeSoldProperty.SetValue(
            selectedData.IsInstalled == false && (selectedData.IsInventory || selectedData.CarUpgrade != null)
        );

        // Entries are free unless they are uninstalled defaults or uninstalled blueprints.
        // Installed entries and uninstalled purchased upgrades need no payment.
        ContextUprgades.IsFreeProperty.SetValue(true);

        if (!selectedData.IsInstalled)
        {
            if (selectedData.IsDefault() || selectedData.IsBlueprint())
            {
                ContextUprgades.IsFreeProperty.SetValue(false);
            }
        }
        
        // Recounts new upgrades per unit, because the new mark may have just been cleared above.
        ContextUprgades.NodesShortInfo.RecalcNewUpgrades(
            Settings.Profile, 
            Settings.Profile.PlayerCars.CurrentCar.StockCar, 
            UpgradesCategory
        );

        // At most three effects are shown. The count lets the view hide unused slots, whose
        // properties keep their old values.
        ContextUprgades.ParameterAffectsCountProperty.SetValue(selectedData.Affections.Count);
        if (selectedData.Affections.Count > 0)
        {
            var parameter = selectedData.Affections[0];
            ContextUprgades.Param1NameProperty.SetValue(parameter.Attribute.Localize());
            ContextUprgades.Param1ValueStringProperty.SetValue(parameter.ResultValueText);
            ContextUprgades.Param1AffectProperty.SetValue(parameter.ActiveDifferenceText);
            ContextUprgades.Param1AffectVisibleProperty.SetValue(!parameter.IsZero(true));
            // Mathf.Sign returns 1 for zero, so a zero difference counts as good. Inverted stats
            // flip only the Positive flag; the Sign flag keeps the raw direction.
            var isGood = Mathf.Sign(parameter.ActiveDifference) >= 0;
            ContextUprgades.Param1PositiveProperty.SetValue(parameter.Inverted ? !isGood : isGood);
            ContextUprgades.Param1SignProperty.SetValue(isGood);
        
            // Index 0 feeds the white bar and index 1 feeds the coloured bar. The second and third
            // slots below repeat this.
            var progressValues = selectedData.CalculateProgressBarValues(parameter);
            ContextUprgades.Param1ValueWhiteProperty.SetValue(progressValues[0]);
            ContextUprgades.Param1ValueColoredProperty.SetValue(progressValues[1]);
        }

        if (selectedData.Affections.Count > 1)
        {
            var parameter = selectedData.Affections[1];
            ContextUprgades.Param2NameProperty.SetValue(parameter.Attribute.Localize());
            ContextUprgades.Param2ValueStringProperty.SetValue(parameter.ResultValueText);
            ContextUprgades.Param2AffectProperty.SetValue(parameter.ActiveDifferenceText);
            ContextUprgades.Param2AffectVisibleProperty.SetValue(!parameter.IsZero(true));
            var isGood = Mathf.Sign(parameter.ActiveDifference) >= 0;
            ContextUprgades.Param2PositiveProperty.SetValue(parameter.Inverted ? !isGood : isGood);
            ContextUprgades.Param2SignProperty.SetValue(isGood);
            
            var progressValues = selectedData.CalculateProgressBarValues(parameter);
            ContextUprgades.Param2ValueWhiteProperty.SetValue(progressValues[0]);
            ContextUprgades.Param2ValueColoredProperty.SetValue(progressValues[1]);
        }

        if (selectedData.Affections.Count > 2)
        {
            var parameter = selectedData.Affections[2];
            ContextUprgades.Param3NameProperty.SetValue(parameter.Attribute.Localize());
            ContextUprgades.Param3ValueStringProperty.SetValue(parameter.ResultValueText);
            ContextUprgades.Param3AffectProperty.SetValue(parameter.ActiveDifferenceText);
            ContextUprgades.Param3AffectVisibleProperty.SetValue(!parameter.IsZero(true));
            var isGood = Mathf.Sign(parameter.ActiveDifference) >= 0;
            ContextUprgades.Param3PositiveProperty.SetValue(parameter.Inverted ? !isGood : isGood);
            ContextUprgades.Param3SignProperty.SetValue(isGood);

            var progressValues = selectedData.CalculateProgressBarValues(parameter);
            ContextUprgades.Param3ValueWhiteProperty.SetValue(progressValues[0]);
            ContextUprgades.Param3ValueColoredProperty.SetValue(progressValues[1]);
        }

        RefreshChart();
    }
    
    /// <summary>
    /// After the server's answer, the entry of the upgrade it names stays selected.
    /// </summary>
    private void Refresh(UpgradeResponse response)
    {
        Refresh(response.UpgradeId);
    }

    /// <summary>
    /// An id of 0 means the previously selected entry's own id is kept. The failure paths and the
    /// sale callback use this.
    /// </summary>
    private void Refresh(int upgradeId)
    {
        var playerCar = Settings.Profile.PlayerCars.CurrentCar;
        var activeUpgrades = playerCar.ActiveUpgrades != null && playerCar.ActiveUpgrades.ContainsKey(UpgradesCategory)
            ? playerCar.ActiveUpgrades[UpgradesCategory]
            : new Dictionary<UpgradeUnit, int>();

        var purchasedUpgrades = playerCar.PurchasedUpgrades != null && playerCar.PurchasedUpgrades.ContainsKey(UpgradesCategory)
            ? playerCar.PurchasedUpgrades[UpgradesCategory]
            : new Dictionary<UpgradeUnit, Dictionary<int, PlayerCarUpgrade>>();

        ContextUprgades.NodesShortInfo.Set(Settings.Profile, playerCar.StockCar, UpgradesCategory, activeUpgrades, purchasedUpgrades);

        var upgradeData = ContextUprgades.UpgradesList.SelectedItem;
        // The previous selection is captured before FillUpgrades clears the list, because
        // afterwards it cannot be read.
        if (upgradeData != null && upgradeId == 0)
        {
            upgradeId = upgradeData.Id;
        }

        FillUpgrades();

        // selectedData is cleared before reselecting. Only the selection handler attached to the
        // list gives it a new value.
        selectedData = null;
        if (upgradeData != null)
        {
            // An entry counts as a match when its category, unit and id all agree. If none
            // matches, for example because the entry was sold, the first entry is selected.
            var selectedItem = 0;
            for (var i = 0; i < ContextUprgades.UpgradesList.ItemsCount; i++)
            {
                var item = ContextUprgades.UpgradesList.GetItem(i);
                if (item.Category == upgradeData.Category &&
                    item.Unit == upgradeData.Unit &&
                    item.Id == upgradeId)
                {
                    selectedItem = i;
                    break;
                }
            }

            ContextUprgades.UpgradesList.SelectItem(selectedItem);
        }

        var topInfo = N2ORootContext.GetOrCreateContext<NDataTopCarInfo>();
        topInfo.SetCarRank(Settings.Profile.PlayerCars.CurrentCar);

        // Calls FireOnChange on each button, the buttons that OnBuyConfirmed and UnInstallUpgrade
        // disabled.
        buttons.ForEach(b => b.FireOnChange());

        RefreshChart();
    }

    /// <summary>
    /// Copies both the modified and the unmodified chart data from selectedData into the context.
    /// </summary>
    void RefreshChart()
    {
        ContextUprgades.ChartDataProperty.SetValue(selectedData.GetChartData());
        ContextUprgades.ChartDataUnmodifiedProperty.SetValue(selectedData.GetChartDataUnmodified());
    }
}
