using System;
using System.Collections.Generic;
using System.Linq;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using Thrift.Collections;
using Profile = EVTELIX.Profile;

/// <summary>
/// The market and the player's storage: the lots other racers offer, the player's own sale slots
/// (the auction), the storage cards, and the filters the player has set on their lists. What the
/// server answers (lots, purchases, sales, slots, mechanic cards) is abstract: OfflineMarketManager
/// answers it in the game's offline mode.
/// </summary>
public abstract partial class MarketManager
{
	/// <summary>
	/// Which blueprint or improver cards a list shows: those for the current car only, and those
	/// of the chosen star counts (none chosen shows all).
	/// </summary>
	public class InventoryImproversFilter
	{
		private bool byCar;
		private readonly HashSet<int> stars = new HashSet<int>();

		public bool IsFilterByCar()
		{
			return byCar;
		}

		public void SetFilterByCar(bool value)
		{
			byCar = value;
		}

		public bool IsFilterByStars(int starCount)
		{
			return stars.Contains(starCount);
		}

		public void SetFilterByStars(int starCount, bool value)
		{
			if (value)
			{
				stars.Add(starCount);
			}
			else
			{
				stars.Remove(starCount);
			}
		}

		public bool HaveStarFilters()
		{
			return stars.Count > 0;
		}

		/// <summary>
		/// Takes over the other filter's choices.
		/// </summary>
		public void Set(InventoryImproversFilter other)
		{
			byCar = other.byCar;
			stars.Clear();
			stars.UnionWith(other.stars);
		}

		public virtual void Clear()
		{
			byCar = false;
			stars.Clear();
		}

		/// <summary>
		/// Sets an inventory tab's improver filter to these choices: the current car's model, and
		/// the improver kinds of the chosen star counts.
		/// </summary>
		public void CopyTo(BlueprintFilter filter)
		{
			filter.IsCarModelSelected = byCar;
			filter.ClearImprovers();
			foreach (UpgradeBlueprintImproverType type in Enum.GetValues(typeof(UpgradeBlueprintImproverType)))
			{
				if (stars.Contains(VMNewStorage.GetImproverStarsCount(new InventoryItem { UpgradeBlueprintImprover = new UpgradeBlueprintImprover { Type = type } })))
				{
					filter.AddImproverTypeTofilter(type);
				}
			}
		}
	}

	/// <summary>
	/// A blueprint list's filter: on top of the car and the stars (plus points), the upgrade
	/// categories, the car's class and tier, and only the cards on sale.
	/// </summary>
	public class InventoryBlueprintsFilter : InventoryImproversFilter
	{
		private readonly HashSet<UpgradeCategory> categories = new HashSet<UpgradeCategory>();
		private bool byCarClassTier;
		private bool onlyOnSale;

		public bool IsFilterByCategory(UpgradeCategory category)
		{
			return categories.Contains(category);
		}

		/// <summary>
		/// Adds the category to the filter, or takes it out when it is in.
		/// </summary>
		public void SwitchFilterByCategory(UpgradeCategory category)
		{
			if (!categories.Remove(category))
			{
				categories.Add(category);
			}
		}

		public bool HaveCategoryFilters()
		{
			return categories.Count > 0;
		}

		public bool IsFilterByCarClassTier()
		{
			return byCarClassTier;
		}

		public void SetFilterByCarClassTier(bool value)
		{
			byCarClassTier = value;
		}

		public bool IsFilterOnlyOnSale()
		{
			return onlyOnSale;
		}

		public void SetFilterOnlyOnSale(bool value)
		{
			onlyOnSale = value;
		}

		/// <summary>
		/// Whether any choice narrows the list.
		/// </summary>
		public bool HaveFilters()
		{
			return IsFilterByCar() || HaveStarFilters() || HaveCategoryFilters() || byCarClassTier || onlyOnSale;
		}

		public void Set(InventoryBlueprintsFilter other)
		{
			base.Set(other);
			categories.Clear();
			categories.UnionWith(other.categories);
			byCarClassTier = other.byCarClassTier;
			onlyOnSale = other.onlyOnSale;
		}

		public override void Clear()
		{
			base.Clear();
			categories.Clear();
			byCarClassTier = false;
			onlyOnSale = false;
		}

		/// <summary>
		/// Sets an inventory tab's blueprint filter to these choices; the stars are the
		/// blueprints' plus points, and the cards on sale are the locked ones.
		/// </summary>
		public new void CopyTo(BlueprintFilter filter)
		{
			filter.ClearFilter();
			filter.IsCarModelSelected = IsFilterByCar();
			filter.IsCarClassTierSelected = byCarClassTier;
			filter.IsLockedItemsOnly = onlyOnSale;
			foreach (UpgradeCategory category in categories)
			{
				filter.AddCategoryToFilter(category);
			}
			for (int plusPoints = 0; plusPoints <= 3; plusPoints++)
			{
				if (IsFilterByStars(plusPoints))
				{
					filter.AddPlusPointToFilter(plusPoints);
				}
			}
		}
	}

	[Inject]
	protected Settings settings;

	/// <summary>
	/// The lots of the market fetched for each car, and when.
	/// </summary>
	private readonly Dictionary<long, List<MarketItem>> marketItemsCache = new Dictionary<long, List<MarketItem>>();
	private readonly Dictionary<long, DateTime> marketItemsCacheTime = new Dictionary<long, DateTime>();

	/// <summary>
	/// The player's sale slots: the lots on sale first, then the free slots.
	/// </summary>
	private readonly List<InventorySlotInfo> auctionItems = new List<InventorySlotInfo>();

	private readonly List<InventoryItemModel> storageItems = new List<InventoryItemModel>();

	public InventoryBlueprintsFilter FilterMarketBlueprints { get; } = new InventoryBlueprintsFilter();
	public InventoryImproversFilter FilterMarketImprovers { get; } = new InventoryImproversFilter();
	public InventoryBlueprintsFilter FilterStorageBlueprints { get; } = new InventoryBlueprintsFilter();
	public InventoryImproversFilter FilterStorageImprovers { get; } = new InventoryImproversFilter();

	/// <summary>
	/// The sale slot chosen on another screen (the inventory list), to be selected when the
	/// auction opens; Guid.Empty when none.
	/// </summary>
	public Guid SelectedAuctionSlot { get; set; }

	/// <summary>
	/// The item chosen to go into SelectedAuctionSlot.
	/// </summary>
	public InventoryItem SelectedInventoryItemToSell { get; set; }

	/// <summary>
	/// Unix time after which the market's lots are fetched anew.
	/// </summary>
	public abstract int MarketItemsRefreshTimestamp { get; }

	public abstract void GetMarketItems(Action<List<InventoryItemModel>> resultCallback);

	/// <summary>
	/// Buys a lot; the callback gets whether it was bought and the new inventory item's id.
	/// </summary>
	public abstract void BuyMarketItem(InventoryItemModel itemModel, Action<bool, int> onFinishAction);

	public abstract void PurchaseSlots(int quantity, Price price, List<int> pendingItems, Action onSuccess, Action<Exception> onFailure);

	public abstract void SellItems(List<InventoryItem> items, Price price, Action onSuccess, Action<Exception> onFailure);

	public abstract void SellUpgrade(int upgradeId, UpgradeCategory upgradeCategoty, UpgradeUnit upgradeUnit, Price price, Action onSuccess, Action<Exception> onFailure);

	public abstract void MarketPurchaseSlot(Price price, Action onSuccess);

	protected abstract void MarketRecall(int inventoryId, Price marketRecallPrice, Action onSuccess, Action<Exception> onFailure);

	protected abstract void MarketAds(Profile profile, int carId, Action<List<MarketItem>> onSuccess, Action<Exception> onFailure);

	protected abstract void MarketPurchase(MarketItem marketItem, Price slotPrice, Action onSuccess, Action<Exception> onFailure);

	public abstract void MarketSale(int inventoryId, Price price, Price slotPrice, Action onSuccess, Action<Exception> onFailure);

	public abstract void PurchaseBlueprintOffer(Profile profile, SpecialOffer offer, Action onSuccess, Action<Exception> onFailure);

	/// <summary>
	/// Turns a wild card into a blueprint of the chosen category and unit for the car.
	/// </summary>
	public abstract void ApplyWildCard(long playerCarId, int inventoryItemId, UpgradeCategory category, UpgradeUnit unit, Action<ApplyWildCardResponse> onSuccess, Action<Exception> onFailure);

	/// <summary>
	/// The units of the category whose best blueprint the car already has installed.
	/// </summary>
	public abstract void RequestTopUpgradedUnits(long playerCarId, int inventoryItemId, UpgradeCategory category, Action<THashSet<UpgradeUnit>> onSuccess, Action<Exception> onFailure);

	/// <summary>
	/// The cards of the storage as last built (subclasses rebuild the list when the profile's
	/// items have changed).
	/// </summary>
	public virtual List<InventoryItemModel> GetStorageItems()
	{
		return storageItems;
	}

	/// <summary>
	/// Drops the storage cards built so far, so the next GetStorageItems builds them from the
	/// profile's items.
	/// </summary>
	public void RefreshProfileItems()
	{
		storageItems.Clear();
	}

	/// <summary>
	/// The lots last fetched for the car, null when none were.
	/// </summary>
	public List<MarketItem> GetMarketItemsFromCache(long carId)
	{
		List<MarketItem> items;
		return marketItemsCache.TryGetValue(carId, out items) ? items : null;
	}

	/// <summary>
	/// Keeps the car's lots; newly fetched ones (resetTime) start the refresh time anew, a list
	/// only shortened by a purchase keeps it.
	/// </summary>
	public void SetMarketItemsToCache(long carId, List<MarketItem> items, bool resetTime = true)
	{
		marketItemsCache[carId] = items;
		if (resetTime || !marketItemsCacheTime.ContainsKey(carId))
		{
			marketItemsCacheTime[carId] = DateTime.Now;
		}
	}

	/// <summary>
	/// The player's sale slots, built from the profile on first use.
	/// </summary>
	public List<InventorySlotInfo> GetMarketItems()
	{
		if (auctionItems.Count == 0)
		{
			UpdateAuctionItems();
		}
		return auctionItems;
	}

	public List<InventorySlotInfo> GetMarketItems(Settings settings)
	{
		return GetMarketItems();
	}

	/// <summary>
	/// Rebuilds the sale slots from the profile: one for each lot on sale, then the free ones of
	/// the slots the player holds (MarketPurchasedSlots).
	/// </summary>
	public void UpdateAuctionItems()
	{
		Profile profile = settings.Profile;
		auctionItems.Clear();
		List<MarketItem> onSale = profile.MarketItemsOnSale ?? new List<MarketItem>();
		foreach (MarketItem item in onSale)
		{
			auctionItems.Add(new InventorySlotInfo(Guid.NewGuid(), item.InventoryItem, item.UserId, item.Price != null ? item.Price.Amount : 0));
		}
		for (int i = onSale.Count; i < profile.MarketPurchasedSlots; i++)
		{
			auctionItems.Add(new InventorySlotInfo(Guid.NewGuid(), null, profile.Id, 0));
		}
	}

	public void UpdateAuctionItems(Settings settings)
	{
		UpdateAuctionItems();
	}

	/// <summary>
	/// Adds the free sale slot just bought.
	/// </summary>
	public void AddMarketSlot()
	{
		auctionItems.Add(new InventorySlotInfo(Guid.NewGuid(), null, settings.Profile.Id, 0));
	}

	/// <summary>
	/// Whether the inventory item is one of the player's lots on sale.
	/// </summary>
	public bool CheckIfItemOnSale(int inventoryItemId)
	{
		List<MarketItem> onSale = settings.Profile.MarketItemsOnSale;
		return onSale != null && onSale.Any(item => item.InventoryItem != null && item.InventoryItem.Id == inventoryItemId);
	}

	/// <summary>
	/// The localized name of an item's card, by the rule of VMNewStorage.GetInventoryItemName:
	/// a blueprint its upgrade's name, an improver the upgrader's or the modifier's; empty for
	/// anything else.
	/// </summary>
	public static string GetInventoryItemName(InventoryItem item)
	{
		string text = string.Empty;
		if (item.__isset.upgradeBlueprint)
		{
			text = "Upgrade_" + item.UpgradeBlueprint.Category + "_" + item.UpgradeBlueprint.Unit;
		}
		else if (item.__isset.upgradeBlueprintImprover)
		{
			switch (item.UpgradeBlueprintImprover.Type)
			{
			case UpgradeBlueprintImproverType.UPGRADE_1:
			case UpgradeBlueprintImproverType.UPGRADE_2:
				text = "labelNewMechanicUpgraderName";
				break;
			case UpgradeBlueprintImproverType.MODIFY_1:
			case UpgradeBlueprintImproverType.MODIFY_2:
			case UpgradeBlueprintImproverType.MODIFY_3:
				text = "labelNewMechanicModifierName";
				break;
			}
		}
		return text.Length > 0 ? Localization.Get(text) : text;
	}

	/// <summary>
	/// Whether the player can pay to install something on an empty unit of the car: the unit's
	/// stock part, or one of the player's unlocked blueprints for it.
	/// </summary>
	public bool IsAnyUpgradeToInstall(EVTELIX.PlayerCars.PlayerCar playerCar)
	{
		EVTELIX.Cars.Car car = playerCar.StockCar;
		foreach (UpgradeCategory category in Enum.GetValues(typeof(UpgradeCategory)))
		{
			foreach (UpgradeUnit unit in Enum.GetValues(typeof(UpgradeUnit)))
			{
				if (!car.HasUpgrade(category, unit) || playerCar.HaveActiveUpgrade(category, unit))
					continue;
				if (Upgrade.GetUpgradePrice(car, category, unit, 0).IsEnough(settings.Profile))
					return true;
				if (settings.Profile.GetBlueprints(car.Id, category, unit).Any(item => !item.Locked
					&& Upgrade.GetUpgradePrice(car, category, unit, item.UpgradeBlueprint.PlusPoints).IsEnough(settings.Profile)))
					return true;
			}
		}
		return false;
	}
}
