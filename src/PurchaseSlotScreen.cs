using System.Collections.Generic;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Offered when an item came while the storage had no free slot: buy one more slot for premium
/// money, and the pending item moves into the storage; discard leaves it pending. Either closes
/// the screen.
/// </summary>
public class PurchaseSlotScreen : PlanimatedScreen
{
    [Inject]
    private MarketManager marketManager;

    [Inject]
    private ErrorHandler errorHandler;

    [SerializeField]
    private Text itemNameText;

    [SerializeField]
    private Text priceText;

    private InventoryItem pendingItem;

    private Price slotPrice;

    public void Init(InventoryItem pendingItem)
    {
        this.pendingItem = pendingItem;
        slotPrice = Settings.GetPrice(network_commonConstants.INVENTORY_ADDITIONAL_SLOT_PRICE_ID);

        itemNameText.text = MarketManager.GetInventoryItemName(pendingItem);
        priceText.text = slotPrice.PremiumAmount.ToString("0");
    }

    /// <summary>
    /// Without the premium money, the premium shop's prompt opens instead.
    /// </summary>
    public void Buy()
    {
        if (!slotPrice.IsEnoughPremiumFunds(Settings.Profile))
        {
            uiManager.Open<NotEnoughPremiumController>();
            return;
        }

        UIManager.InputLock inputLock = uiManager.LockInput();
        marketManager.PurchaseSlots(1, slotPrice, new List<int> { pendingItem.Id }, () =>
        {
            inputLock.Unlock();
            CloseScreen();
        }, exception =>
        {
            inputLock.Unlock();
            errorHandler.Handle(exception, null);
        });
    }

    public void Discard()
    {
        CloseScreen();
    }

    public override void OnBackPressed()
    {
        Discard();
    }
}
