/*
 * Runs the market and storage locally on settings.Profile. Market lots come from
 * OfflineModeManager for the current car and are kept in marketItemModels until the refresh
 * cooldown, counted from saveDateTime, runs out. Buying, selling, slot purchases and recalls
 * change funds and item lists on the profile directly. The slot, sale and recall methods then hand
 * profile.Thrift to responseHandler.Profile, mostly with the version raised by one, while
 * purchases fire the dispatcher's before-update and update events instead. Listing an item for
 * sale goes through the injected client.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using Thrift.Collections;
using Profile = EVTELIX.Profile;

public class OfflineMarketManager : MarketManager
{
    [Inject]
    private OfflineModeManager offlineModeManager;

    [Inject]
    private ApplicationEventDispatcher applicationEventDispatcher;
    [Inject]
    private ResponseHandler responseHandler;
    [Inject]
    private EVTELIX.Network.Client client;

    /// <summary>
    /// Cached market lots shown to the player; both Recreate methods empty and refill it, and
    /// BuyMarketItem shrinks it.
    /// </summary>
    private List<InventoryItemModel> marketItemModels = new List<InventoryItemModel>(0);

    /// <summary>
    /// Time of the last rebuild; the refresh timestamp is counted from it.
    /// </summary>
    private DateTime saveDateTime = DateTime.MinValue;

    /// <summary>
    /// Example: a rebuild at Unix time 1000 with a 600-second cooldown gives 1600.
    /// </summary>
    public override int MarketItemsRefreshTimestamp
    {
        get
        {
            return (DateUtils.ToUnixTimestamp(saveDateTime) + settings.Config.MarketConfig.RefreshCooldownInSeconds);
        }
    }

    public override void GetMarketItems(Action<List<InventoryItemModel>> resultCallback)
    {
        // Strictly less: in the example above, the list is rebuilt only once the current second is
        // past 1600, and always with the standard lots.
        if (MarketItemsRefreshTimestamp < DateUtils.ToUnixTimestamp(DateTime.Now))
        {
            RecreateMarketItems();
        }

        resultCallback(marketItemModels);
    }

    /// <summary>
    /// Buys market item in offline mode.
    /// </summary>
    public override void BuyMarketItem(InventoryItemModel itemModel, Action<bool, int> onFinishAction)
    {
        // Only lots still cached can be bought; removing the model first makes a second purchase
        // of it report false, 0. No slot price is passed, so no storage slot is bought.
        if (marketItemModels.Contains(itemModel))
        {
            marketItemModels.Remove(itemModel);
            // MarketPurchase puts the item into the storage.
            // The failure callback reports id 0.
            MarketPurchase(itemModel.MarketItem, null, () => { onFinishAction(true, itemModel.MarketItem.InventoryItem.Id); }, (exception) => { onFinishAction(false, 0); });
        }
        else
        {
            onFinishAction(false, 0);
        }
    }

    public override List<InventoryItemModel> GetStorageItems()
    {
        var items = base.GetStorageItems();
        var inventoryItems = settings.Profile.InventoryItems;
        var items2 = settings.Profile.MarketItemsOnSale;

        // The list is rebuilt only when its count differs from inventory plus on-sale items; for
        // example, 3 inventory and 2 on-sale items against 4 models triggers a rebuild. Only
        // blueprints, rerolls, improvers and suspension upgrades are kept.
        if (items.Count != inventoryItems.Count + items2.Count)
        {
            items.Clear();

            foreach (var item in inventoryItems)
            {
                var m = new InventoryItemModel(item, false, false, false, false);

                if (m.IsBlueprint() || m.IsReroll() || m.IsImprover() || m.IsSuspensionUpgrade())
                {
                    items.Add(m);
                }
            }

            foreach (var item in items2)
            {
                var m = new InventoryItemModel(item, true, false, false);

                if (m.IsBlueprint() || m.IsReroll() || m.IsImprover() || m.IsSuspensionUpgrade())
                {
                    items.Add(m);
                }
            }
        }

        return items;
    }

    public override void PurchaseSlots(int quantity, Price price, List<int> pendingItems, Action onSuccess, Action<Exception> onFailure)
    {
        var p = settings.Profile;

        // Funds are charged on the profile before its thrift form is read, and the bought slots
        // are then added to that thrift form, with the version raised by one.
        p.PremiumFunds -= price.PremiumAmount;
        p.Funds -= price.Amount;

        var profileThrift = p.Thrift;

        profileThrift.Version = p.Version + 1;
        profileThrift.InventoryPurchasedSlots += quantity;
        // The pending items claimed with the slots move into the bought slots.
        OfflineClient.MovePendingItems(profileThrift, pendingItems);

        responseHandler.Profile(profileThrift);
        onSuccess();
    }

    public override void SellItems(List<InventoryItem> items, Price price, Action onSuccess, Action<Exception> onFailure)
    {
        var profile = settings.Profile;

        // Funds are credited once for the whole batch, including ids that match nothing in the
        // inventory.
        profile.PremiumFunds += price.PremiumAmount;
        profile.Funds += price.Amount;

        foreach (var item in items)
        {
            foreach (var invItem in profile.InventoryItems)
            {
                // Items match by Id; the break leaves the inner loop right after the removal, so
                // it never keeps iterating the changed collection.
                if (item.Id == invItem.Id)
                {
                    profile.InventoryItems.Remove(invItem);
                    break;
                }
            }
        }

        var profileThrift = profile.Thrift;

        profileThrift.Version = profile.Version + 1;

        responseHandler.Profile(profileThrift);
        onSuccess();
    }

    public override void SellUpgrade(int upgradeId, UpgradeCategory upgradeCategoty, UpgradeUnit upgradeUnit, Price price, Action onSuccess, Action<Exception> onFailure)
    {
        var profile = settings.Profile;

        profile.PremiumFunds += price.PremiumAmount;
        profile.Funds += price.Amount;

        // Only the first item with the id is removed; the category and unit arguments are not
        // used.
        foreach (var item in profile.InventoryItems)
        {
            if (item.Id == upgradeId)
            {
                profile.InventoryItems.Remove(item);
                break;
            }
        }

        var profileThrift = profile.Thrift;

        responseHandler.Profile(profileThrift);
        onSuccess();
    }

    public override void MarketPurchaseSlot(Price price, Action onSuccess)
    {
        var profile = settings.Profile;

        profile.PremiumFunds -= price.PremiumAmount;
        profile.Funds -= price.Amount;
        // One market slot per call.
        profile.MarketPurchasedSlots += 1;

        var profileThrift = profile.Thrift;

        profileThrift.Version = profile.Version + 1;

        responseHandler.Profile(profileThrift);
        onSuccess();
    }

    protected override void MarketRecall(int inventoryId, Price marketRecallPrice, Action onSuccess, Action<Exception> onFailure)
    {
        var profile = settings.Profile;

        // The recall fee is charged even when no lot has the id; a matching lot leaves the on-sale
        // list, and its item returns to the inventory.
        profile.PremiumFunds -= marketRecallPrice.PremiumAmount;
        profile.Funds -= marketRecallPrice.Amount;

        foreach (var item in profile.MarketItemsOnSale)
        {
            if (item.InventoryItem.Id == inventoryId)
            {
                profile.MarketItemsOnSale.Remove(item);
                profile.InventoryItems.Add(item.InventoryItem);
                break;
            }
        }

        var profileThrift = profile.Thrift;

        profileThrift.Version = profile.Version + 1;

        responseHandler.Profile(profileThrift);
        onSuccess();
    }

    /// <summary>
    /// The profile and car id are ignored; lots are made for the current car.
    /// </summary>
    protected override void MarketAds(Profile profile, int carId, Action<List<MarketItem>> onSuccess, Action<Exception> onFailure)
    {
        onSuccess(CreateItems());
    }

    protected override void MarketPurchase(MarketItem marketItem, Price slotPrice, Action onSuccess, Action<Exception> onFailure)
    {
        var p = settings.Profile;

        // A slot price buys the storage slot the lot takes when the storage is full; onFailure is
        // never called.
        p.InventoryItems.Add(marketItem.InventoryItem);
        if (slotPrice != null)
        {
            p.Funds -= slotPrice.Amount;
            p.PremiumFunds -= slotPrice.PremiumAmount;
            p.Thrift.InventoryPurchasedSlots += 1;
        }

        // The lot price is charged on top of any slot price; for example, a 50 slot plus a 200 lot
        // costs 250 funds.
        p.Funds -= marketItem.Price.Amount;
        p.PremiumFunds -= marketItem.Price.PremiumAmount;

        // The before-update event fires with the thrift form, then the update event.
        applicationEventDispatcher.FireBeforeProfileUpdate(p, p.Thrift);
        applicationEventDispatcher.FireOnProfileUpdate(p);

        onSuccess();
    }

    /// <summary>
    /// UpdateAuctionItems runs before onSuccess, so the lot lists are current when the caller
    /// continues.
    /// </summary>
    public override void MarketSale(int inventoryId, Price price, Price slotPrice, Action onSuccess, Action<Exception> onFailure)
    {
        // The offline client moves the item from the inventory to the player's lots.
        client.MarketSale(inventoryId, price, slotPrice, () => { UpdateAuctionItems(); onSuccess(); }, onFailure);
    }

    /// <summary>
    /// With standard true, lots come from OfflineModeManager, filtered to the four item kinds; with
    /// false, notStandardItemsCount generated lots are built without the filter. Either way, the
    /// cooldown restarts.
    /// </summary>
    public void RecreateMarketItems(bool standard = true, int notStandardItemsCount = 0)
	{
        marketItemModels.Clear();

        if (standard)
        {
            var marketItemsList = CreateItems();

            if (marketItemsList != null)
            {
                foreach (var item in marketItemsList)
                {
                    var m = new InventoryItemModel(item, false, false, false);

                    if (m.IsBlueprint() || m.IsReroll() || m.IsImprover() || m.IsSuspensionUpgrade())
                    {
                        marketItemModels.Add(m);
                    }
                }
            }
        }
        else
        {
            UpgradeCategory[] categs = (UpgradeCategory[])Enum.GetValues(typeof(UpgradeCategory));
            UpgradeUnit[] units = (UpgradeUnit[])Enum.GetValues(typeof(UpgradeUnit));

            // Lot i cycles through categories and units, takes qu = i % 4 and user id 42 * (i +
            // 1); for i = 2 that gives qu 2 and the name "User 000000126".
            for (int i = 0; i < notStandardItemsCount; i++)
            {
                UpgradeCategory categ = categs[i % categs.Length];
                UpgradeUnit unit = units[i % units.Length];
                int qu = i % 4;
                long userId = i * 42L + 42L;
                string userName = ("User " + userId.ToString("D9"));

                var marketItem = offlineModeManager.CreateMarketItem(settings.Profile.PlayerCars.CurrentCar.StockCar.Id, i, 1, categ, unit, qu, 0x1000, 100 * i, (i + 1), userId, userName);

                var m = new InventoryItemModel(marketItem, false, false, false);

                marketItemModels.Add(m);
            }
        }

        // Restarts the refresh cooldown.
        saveDateTime = DateTime.Now;
    }

    /// <summary>
    /// Replaces the cache with the given lots, filtered the same way; null leaves it empty. The
    /// cooldown restarts as well.
    /// </summary>
    public void RecreateMarketItemsList(List<MarketItem> newList)
    {
        marketItemModels.Clear();

        if (newList != null)
        {
            foreach (var item in newList)
            {
                var m = new InventoryItemModel(item, false, false, false);

                if (m.IsBlueprint() || m.IsReroll() || m.IsImprover() || m.IsSuspensionUpgrade())
                {
                    marketItemModels.Add(m);
                }
            }
        }

        saveDateTime = DateTime.Now;
    }

    private List<MarketItem> CreateItems()
	{
        return offlineModeManager.CreateMarketItems(settings.Profile.PlayerCars.CurrentCar);
    }

    public override void PurchaseBlueprintOffer(Profile profile, SpecialOffer offer, Action onSuccess, Action<Exception> onFailure)
    {
        // The bought blueprint gets the next offline id and is marked unmarketable; the passed
        // profile, not settings.Profile, is charged the full price and loses the offer.
        var ii = new InventoryItem
        {
            Id = offlineModeManager.NextId,
            TimeCreated = DateUtils.ToUnixTimestamp(DateTime.Now),
            Unmarketable = true,
            UpgradeBlueprint = offer.BlueprintOffer.UpgradeBlueprint
        };

        profile.InventoryItems.Add(ii);

        profile.Funds -= offer.BlueprintOffer.FullPrice.Amount;
        profile.PremiumFunds -= offer.BlueprintOffer.FullPrice.PremiumAmount;

        profile.SpecialOffers.Remove(offer);

        applicationEventDispatcher.FireBeforeProfileUpdate(profile, profile.Thrift);
        applicationEventDispatcher.FireOnProfileUpdate(profile);

        onSuccess.Fire();
    }

    public override void ApplyWildCard(long playerCarId, int inventoryItemId, UpgradeCategory category, UpgradeUnit unit, Action<ApplyWildCardResponse> onSuccess, Action<Exception> onFailure)
    {
        // First throws InvalidOperationException when no inventory item has the id, before
        // anything changes.
        var item = settings.Profile.InventoryItems.First(i => i.Id == inventoryItemId);

        settings.Profile.InventoryItems.Remove(item);

        var nbp = offlineModeManager.CreateBlueprintInventoryItem(settings.Profile.PlayerCars[playerCarId]);

        nbp.UpgradeBlueprint.Category = category;
        nbp.UpgradeBlueprint.Unit = unit;
        // The new blueprint's plus points equal the wild card type's numeric value.
        nbp.UpgradeBlueprint.PlusPoints = (int)item.WildCard.Type;

        settings.Profile.InventoryItems.Add(nbp);

        settings.Profile.Crew[CrewSpeciality.MECHANIC] = new CrewMember
        {
            Speciality = CrewSpeciality.MECHANIC,
            LastUseTime = DateUtils.ToUnixTimestamp(DateTime.Now),
            CooldownInSeconds = 20
        };

        // Cooldown and rework offer follow the same rules as OfflineMechanicManager, read from the
        // resolved mechanic manager, which also caches the result.
        var man = DependencyInjector.Resolve<MechanicManager>() as OfflineMechanicManager;

        if (man.CanRedoAgain)
        {
            settings.Profile.Crew[CrewSpeciality.MECHANIC].MechanicDetails = new CrewMechanicDetails
            {
                ReworkPrice = new Price { PremiumAmount = 1 }
            };
        }

        man.CacheMechanic();

        onSuccess.Fire(new ApplyWildCardResponse
        {
            InventoryItemId = nbp.Id
        });
    }

    /// <summary>
    /// Reports UNIT_1 and UNIT_2 whatever car, item or category is asked for.
    /// </summary>
    public override void RequestTopUpgradedUnits(long playerCarId, int inventoryItemId, UpgradeCategory category, Action<THashSet<UpgradeUnit>> onSuccess, Action<Exception> onFailure)
    {
        onSuccess.Fire(new THashSet<UpgradeUnit>
        {
            UpgradeUnit.UNIT_1,
            UpgradeUnit.UNIT_2
        });
    }
}
