using System.Collections.Generic;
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
		priceLabel.text = price != null ? price.PremiumAmount.ToString("0") : string.Empty;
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
	/// Only inventory items go on the auction.
	/// </summary>
	public void PutOnAuction()
	{
		if (price == null || inventoryItem == null) return;
		errorHandler.Execute(onFailure => marketManager.MarketSale(inventoryItem.Id, price, null, () =>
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
