/*
 * Builds a scrolling list of purchase tiles for one of two modes, gold-pass subscriptions or VIP
 * status, and handles buying them. Init stores the mode and an optional product list, then OnStart
 * creates the header and fills the list, either at once or after an asynchronous product query.
 * InitProducts creates the tiles, and each tile is given a buy callback. BuyInAppProduct locks
 * input and starts a store purchase; OnSuccess unlocks input, refreshes the header and footer, and
 * may add the lifetime tile or close the screen. The inputLock and lifetimeSubscription fields
 * carry state between these steps.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Zenject;
using UnityEngine.UI;

public class SelectLuxuryTileScreen : PlanimatedScreen
{

    [Inject]
    private InAppPurchaseManager inAppPurchaseManager;

    [Inject]
    private TickersManager tickersManager;

    [Inject]
    private MemoryCleaner memoryCleaner;

    [Inject]
    private VipManager vipManager;

    [Inject]
    private SubscriptionManager subscriptionManager;

    [SerializeField]
    private RectTransform luxuryProductRoot;

    [SerializeField]
    private RectTransform luxuryProductPrefab;

    [SerializeField]
    private SnapList snapList;

    [SerializeField]
    private RectTransform luxuryProductHeader;

    [SerializeField]
    private RectTransform luxuryProductHeaderPrefab;

    [SerializeField]
    private Text footerText;

    private List<InAppPurchaseManager.InAppProductInfo> products;
    private EVTELIX.Network.Thrift.Model.Subscription currentSubscription;

    /// <summary>
    /// Holds the lifetime tile once it has been created, and stays null until then. OnSuccess uses
    /// it to decide whether to add the tile or refresh the existing one.
    /// </summary>
    private LuxuryTileElement lifetimeSubscription;

    private LuxuryTileWideElement header;

    private LuxuryProductMode productMode;

    /// <summary>
    /// Taken by BuyInAppProduct and released by OnSuccess or by the purchase's second callback.
    /// </summary>
    private UIManager.InputLock inputLock;

    /// <summary>
    /// OnStart reads both values, so this must be called before the screen starts. A null list
    /// makes OnStart query the store.
    /// </summary>
    public void Init(LuxuryProductMode productMode, List<InAppPurchaseManager.InAppProductInfo> products = null)
    {
        this.products = products;
        this.productMode = productMode;
    }

    protected override void OnStart()
    {
        // The header is created before any tiles because InitProducts calls header.UpdateInfo.
        header = Instantiate(luxuryProductHeaderPrefab, luxuryProductHeader).GetComponent<LuxuryTileWideElement>();
            header.Init(productMode);

        // Products are queried when none were passed in or the subscription manager holds no
        // cached list; the query is asynchronous, so tiles may appear only after the snap list has
        // been set up below, and OnQueryProductsSuccess aligns them then.
        if (products == null || subscriptionManager.Products == null)
        {
            QueryProducts();

        }
        else
        {
            InitProducts();
        }

        snapList.Init();
        snapList.Align();

        // The check avoids GetChild(0) on an empty list, which happens while the query is still
        // pending.
        if (snapList.Scroll.content.childCount > 0)
        {
            snapList.SnapToMinBound(snapList.Scroll.content.GetChild(0).transform as RectTransform, SnapList.SelectType.SnapImmediate);
        }
    }

    private void QueryProducts()
    {
        inAppPurchaseManager.QueryProducts(OnQueryProductsSuccess);
    }
    
    protected virtual void OnQueryProductsSuccess(List<InAppPurchaseManager.InAppProductInfo> prods)
    {
        // The query reply can arrive after the screen has been closed or hidden. Returning here
        // means no tiles are built on it then.
        if (this.IsNullOrInactive())
        {
            return;
        }

        // A null reply leaves the screen with only its header. The result is also stored on the
        // subscription manager, so later screens given a list can skip the query.
        if (prods != null)
        {
            subscriptionManager.Products = prods;
            this.products = prods;
            InitProducts();

            snapList.Align();
            if (snapList.Scroll.content.childCount > 0)
            {
                snapList.SnapToMinBound(snapList.Scroll.content.GetChild(0).transform as RectTransform, SnapList.SelectType.SnapImmediate);
            }
        }
    }

    /// <summary>
    /// Only reached with a non-null products list, either passed to Init or returned by the query.
    /// Tiles are appended under luxuryProductRoot in creation order, which sets their order in the
    /// snap list.
    /// </summary>
    private void InitProducts()
    {
        header.UpdateInfo();

        switch (productMode)
        {
            case LuxuryProductMode.Subscription:

                footerText.text = "labelSubscriptionInfo".Localize();

                MakeSubscriptionProduct(EVTELIX.Network.Thrift.Model.SubscriptionSubType.GOLD_PASS_MONTH);
                MakeSubscriptionProduct(EVTELIX.Network.Thrift.Model.SubscriptionSubType.GOLD_PASS_YEAR);

                // The lifetime tile is shown only when the subscription manager reports a lifetime
                // product. Otherwise the list has just the month and year tiles.
                if (subscriptionManager.GeLifetimeSubscriptionProduct() != null)
                {
                    lifetimeSubscription = MakeSubscriptionProduct(EVTELIX.Network.Thrift.Model.SubscriptionSubType.GOLD_PASS_LIFETIME);
                }
                break;

            case LuxuryProductMode.VipStatusPurchase:
                UpdateVipFooterStatus();

                // Store products are filtered to VIP status and sorted by term, so shorter terms
                // come first.
                var vipPurchases = products.Where(product => product.Product.SubscriptionType == EVTELIX.Network.Thrift.Model.SubscriptionType.VIP_STATUS).OrderBy(p => p.Product.SubscriptionTerm).ToArray();

                if (vipPurchases.Any())
                {
                    foreach (var purchase in vipPurchases)
                    {
                        MakeVipPurchaseProduct(purchase);
                    }
                }
                else if (vipManager.IsVipStatusPurchaseActive())
                {
                    var vipPurchasesFromConfig = Settings.VipConfig.VipStatusPurchase.Purchases.OrderBy(p => p.Days);
                    foreach (var vipPurchase in vipPurchasesFromConfig)
                    {
                        MakeVipPurchaseProduct(vipPurchase);
                    }
                }

                break;
        }
    }

    private void UpdateVipFooterStatus()
    {
        // The footer shows the active label only while some VIP time remains, so zero seconds
        // shows the inactive label.
        footerText.text = vipManager.GetVipStatusActiveTimeLeftInSeconds() > 0 ? "labelBannerVipActive".Localize() : "labelBannerVipNoActive".Localize();
    }

    private LuxuryTileElement MakeSubscriptionProduct(EVTELIX.Network.Thrift.Model.SubscriptionSubType subscriptionType)
    {
        var luxuryTile = CreateElement();
        luxuryTile.Init(subscriptionType, BuyInAppProduct);
        return luxuryTile;
    }

    private void MakeVipPurchaseProduct(InAppPurchaseManager.InAppProductInfo product)
    {
        var luxuryTile = CreateElement();
        luxuryTile.Init(product, BuyInAppProduct);
    }

    private void MakeVipPurchaseProduct(EVTELIX.Network.Thrift.Model.VipStatusPurchase vipPurchase)
    {
        var luxuryTile = CreateElement();
        luxuryTile.Init(vipPurchase, BuyVipPurchaseProduct);
    }

    private LuxuryTileElement CreateElement()
    {
        return Instantiate(luxuryProductPrefab, luxuryProductRoot).GetComponent<LuxuryTileElement>();
    }

    /// <summary>
    /// On success, the callback refreshes the header and footer so the new VIP time shows without
    /// rebuilding tiles.
    /// </summary>
    private void BuyVipPurchaseProduct(EVTELIX.Network.Thrift.Model.VipStatusPurchase vipPurchase)
    {
        vipManager.PurchaseVipStatusForGold(vipPurchase,
            () =>
            {
                header.UpdateInfo();
                UpdateVipFooterStatus();
                vipManager.ShowVipStatusActivatedPopupIfNeeded();
            });
    }

    private void BuyInAppProduct(InAppPurchaseManager.InAppProductInfo productInfo)
    {
        // Input stays locked through memory cleaning and the whole store purchase.
        inputLock = uiManager.LockInput();
        
        memoryCleaner.CleanMemory(() =>
        {
            // inputLock.Unlock is passed as the second callback, so the lock is released on that
            // path too, not only through OnSuccess.
            inAppPurchaseManager.Purchase(EVTELIX.Network.Thrift.Model.PurchaseSource.Popup, productInfo,
                () => {
                        OnSuccess(productInfo);
                    
                },inputLock.Unlock);
        });
    }

    private void OnSuccess(InAppPurchaseManager.InAppProductInfo productInfo)
    {
        inputLock.Unlock();
        header.UpdateInfo();

        // In subscription mode, buying a month or year pass can make the lifetime product newly
        // available. If no lifetime tile exists yet, one is appended and the list is realigned. If
        // it exists, it is only refreshed. Buying any other subtype, such as lifetime, closes the
        // screen.
        switch (productMode)
        {
            case LuxuryProductMode.Subscription:
                if((productInfo.Product.SubscriptionSubType == EVTELIX.Network.Thrift.Model.SubscriptionSubType.GOLD_PASS_MONTH ||
                    productInfo.Product.SubscriptionSubType == EVTELIX.Network.Thrift.Model.SubscriptionSubType.GOLD_PASS_YEAR) &&
                    lifetimeSubscription == null &&
                    subscriptionManager.GeLifetimeSubscriptionProduct() != null)
                {
                    lifetimeSubscription = MakeSubscriptionProduct(EVTELIX.Network.Thrift.Model.SubscriptionSubType.GOLD_PASS_LIFETIME);
                    snapList.Align();
                    snapList.SnapToMinBound(snapList.Scroll.content.GetChild(0).transform as RectTransform, SnapList.SelectType.SnapImmediate);
                }
                else if(productInfo.Product.SubscriptionSubType == EVTELIX.Network.Thrift.Model.SubscriptionSubType.GOLD_PASS_MONTH ||
                    productInfo.Product.SubscriptionSubType == EVTELIX.Network.Thrift.Model.SubscriptionSubType.GOLD_PASS_YEAR)
                {
                    if (lifetimeSubscription != null)
                    {
                        lifetimeSubscription.UpdateSubscription();
                    }
                }
                else
                {
                    CloseScreen();
                }
                break;

            // VIP store purchases keep the screen open and only update the footer and the
            // activation popup.
            case LuxuryProductMode.VipStatusPurchase:
                UpdateVipFooterStatus();
                vipManager.ShowVipStatusActivatedPopupIfNeeded();
                break;
        }
    }

}
