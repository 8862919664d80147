using System.Collections.Generic;
using System.Linq;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// Sells the item NDataSellingItem holds, at the sale price its car's config gives it (a blueprint
/// or a bought upgrade by its unit and level, an improver card by its kind), or puts it up at
/// that price on the auction. Closes either way; ItemPlacedOnAuction says which.
/// </summary>
public class VMStorageSell : ViewModelAbstract
{
	[Inject]
	private MarketManager marketManager;

	[Inject]
	private ErrorHandler errorHandler;

	[SerializeField]
	private UILabel nameLabel;

	[SerializeField]
	private UILabel priceLabel;

	private NDataSellingItem item;

	private InventoryItem inventoryItem;

	private Price price;

	public bool ItemPlacedOnAuction { get; private set; }

	protected override void OnInitEvent()
	{
		item = NDataSellingItem.GetOrAdd();
		ItemPlacedOnAuction = false;
		EVTELIX.Cars.Car car = Settings.Profile.PlayerCars.CurrentCar.StockCar;
		if (item.IsUpgrade)
		{
			inventoryItem = null;
			price = EVTELIX.Upgrade.GetBlueprintSalePrice(car, new UpgradeBlueprint { Category = item.Category, Unit = item.Unit, PlusPoints = item.CarUpgrade.PlusPoints });
			nameLabel.text = Localization.Get("Upgrade_" + item.Category + "_" + item.Unit);
		}
		else
		{
			inventoryItem = Settings.Profile.GetInventoryItem(item.Id);
			if (inventoryItem.UpgradeBlueprint != null)
			{
				price = EVTELIX.Upgrade.GetBlueprintSalePrice(Settings.Cars[inventoryItem.UpgradeBlueprint.CarId], inventoryItem.UpgradeBlueprint);
			}
			else if (inventoryItem.UpgradeBlueprintImprover != null)
			{
				price = Settings.Cars[inventoryItem.UpgradeBlueprintImprover.CarId].Upgrades.ImproverSalePrice[inventoryItem.UpgradeBlueprintImprover.Type];
			}
			nameLabel.text = MarketManager.GetInventoryItemName(inventoryItem);
		}
		priceLabel.text = price != null ? (price.PremiumAmount > 0 ? price.PremiumAmount : price.Amount).ToString("0") : string.Empty;
	}

	public void Sell()
	{
		if (price == null) return;
		if (item.IsUpgrade || inventoryItem.UpgradeBlueprint != null)
		{
			UpgradeCategory category = item.IsUpgrade ? item.Category : inventoryItem.UpgradeBlueprint.Category;
			UpgradeUnit unit = item.IsUpgrade ? item.Unit : inventoryItem.UpgradeBlueprint.Unit;
			errorHandler.Execute(onFailure => marketManager.SellUpgrade(item.Id, category, unit, price, Close, onFailure));
		}
		else
		{
			errorHandler.Execute(onFailure => marketManager.SellItems(new List<InventoryItem> { inventoryItem }, price, Close, onFailure));
		}
	}

	/// <summary>
	/// Only inventory items go on the auction. A lot takes a free sale slot (the sale tab's empty
	/// cards); with none, the player buys one with it, as a market purchase buys a storage slot.
	/// </summary>
	public void PutOnAuction()
	{
		if (price == null || inventoryItem == null) return;
		if (marketManager.GetMarketItems().Any(slot => slot.InventoryItem == null))
		{
			PlaceOnAuction(null);
			return;
		}
		Price slotPrice = Settings.GetPrice(network_commonConstants.MARKET_ADDITIONAL_SLOT_PRICE_ID);
		UIRootManager.OpenView("View-BuySlotPopup", vm => ((VMBuySlotPopup)vm).InitContext(Localization.Get("labelBuyMarketSlot"), slotPrice.PremiumAmount, () =>
		{
			if (slotPrice.PremiumAmount <= Settings.Profile.PremiumFunds)
				PlaceOnAuction(slotPrice);
			else
				UIRootManager.OpenView("View-NotEnoughPremium", vm2 => ((VMNotEnoughFunds)vm2).InitNotEnoughPremiumContext(new Price { PremiumAmount = slotPrice.PremiumAmount - Settings.Profile.PremiumFunds }));
		}));
	}

	private void PlaceOnAuction(Price slotPrice)
	{
		errorHandler.Execute(onFailure => marketManager.MarketSale(inventoryItem.Id, price, slotPrice, () =>
		{
			ItemPlacedOnAuction = true;
			Close();
		}, onFailure));
	}

	protected override void OnBackEvent()
	{
		Close();
	}

	private void Close()
	{
		CloseAny(null);
	}
}
