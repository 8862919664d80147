/*
 * Drives an inventory list view for picking an item to sell at auction. On context init it builds
 * the list with two click handlers and sets up the top car info panel. Clicking an item selects
 * it, and the select button opens VMStorageSell; back returns to VMAuction.
 */
using System;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;

public class VMInventoryList : ViewModelAbstract
{
    [Inject]
    private MarketManager marketManager;

    private VMInventoryListContext context;

    private VMInventoryListItem selectedItem;

    public VMInventoryList() { }

    public void OnFailure()
    {
    }

    protected override void OnContextInitEvent()
    {
        context = new VMInventoryListContext();
        // These are the handlers each list item calls when clicked and when its select button is
        // pressed.
        context.SetMarketItemList(OnMarketItemClicked, OnSelectButtonClicked);
        RootContext.SetContext(context);

        var info = N2ORootContext.GetOrCreateContext<NDataTopCarInfo>();

        info.SetCar(Settings.Profile.PlayerCars.CurrentCar);
        info.SetButtonsJustBack(this);
    }

    protected override void OnInitEvent()
    {
        UIRootManager.OpenView<VMTopCarInfo>();
    }

    protected override void OnShownEvent()
    {
    }

    protected override void OnHardwareBackEvent()
    {
        OnBackEvent();
    }

    protected override void OnBackEvent()
    {
        // Resets the selected slot and item held by marketManager before returning to VMAuction.
        marketManager.SelectedAuctionSlot = Guid.Empty;
        marketManager.SelectedInventoryItemToSell = null;
        View.CloseAndShowAnotherView<VMAuction>();
    }

    private void OnMarketItemClicked(VMInventoryListItem inventoryItemData)
    {
        selectedItem = inventoryItemData;
        context.SetCurrent(selectedItem);
    }

    private void OnSelectButtonClicked(VMInventoryListItem inventoryItemData)
    {
        if (inventoryItemData != null)
        {

            // Unmarketable items show a ticker message and stop here, without opening the sell
            // view.
            if (inventoryItemData.UnmarketableProperty.GetValue() == 1)
            {
                NDataTicker.ShowMessage("labelItemUnmarketable");
                return;
            }

            NDataSellingItem sellingData = NDataSellingItem.GetOrAdd();
            sellingData.Init(inventoryItemData.Id);

            UIRootManager.OpenView<VMStorageSell>(null, null, (ViewModelAbstract vm) =>
            {
                var v = (VMStorageSell)vm;
                // In this callback, the list closes for VMAuction only when the sell view reports
                // the item was placed on auction.
                if (v.ItemPlacedOnAuction)
                {
                    View.CloseAndShowAnotherView<VMAuction>();
                }
            });
        }
    }
}
