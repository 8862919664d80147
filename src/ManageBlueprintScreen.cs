using System;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// Opened from the upgrades screen for the selected blueprint: shows its part and sale price and
/// sells it. BlueprintRemoved tells the upgrades screen the blueprint is gone. BlueprintAdded (with
/// the new inventory item's id) is for a blueprint it turns into: nothing here raises it yet, as
/// this screen only sells.
/// </summary>
public class ManageBlueprintScreen : NguiScreenController
{
    [Inject] private MarketManager marketManager;
    [Inject] private ErrorHandler errorHandler;

    [SerializeField] private UILabel nameLabel;
    [SerializeField] private UILabel salePriceLabel;
    [SerializeField] private NoBindingButton sellButton;

    private UpgradeItemDataModel model;
    private Price salePrice;

    public event Action BlueprintRemoved;
    public event Action<int> BlueprintAdded;

    /// <summary>
    /// Only a blueprint (an inventory item) can be sold; other items are shown only.
    /// </summary>
    public void Init(UpgradeItemDataModel model)
    {
        this.model = model;
        // The upgrades screen stays under this one until it closes.
        var upgrades = uiManager.GetScreen<UpgradesScreenController>();
        if (upgrades != null)
        {
            upgrades.Cover();
            OnClosed += upgrades.Uncover;
        }

        nameLabel.text = Localization.Get("Upgrade_" + model.Category + "_" + model.Unit);

        salePrice = model.Blueprint != null
            ? EVTELIX.Upgrade.GetBlueprintSalePrice(settings.Profile.PlayerCars.CurrentCar.StockCar, model.Blueprint)
            : null;
        salePriceLabel.text = salePrice != null ? salePrice.Amount.ToString("0") : string.Empty;
        sellButton.SetEnabled(model.InventoryItem != null && salePrice != null);
    }

    public void SellButtonPressed()
    {
        if (model.InventoryItem == null || salePrice == null) return;

        UIManager.InputLock inputLock = uiManager.LockInput();
        marketManager.SellUpgrade(model.InventoryItem.Id, model.Category, model.Unit, salePrice, () =>
        {
            inputLock.Unlock();
            BlueprintRemoved.Fire();
            CloseScreen();
        }, exception =>
        {
            inputLock.Unlock();
            errorHandler.Handle(exception, null);
        });
    }

    public override void OnBackPressed()
    {
        CloseScreen();
    }
}
