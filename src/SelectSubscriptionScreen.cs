/*
 * A purchase screen for three subscription tiers: monthly, yearly and lifetime. On start it shows
 * loading placeholders, then either uses the product list passed to Init or queries the store
 * first. Once products are known, it fills each tier's price, gain, description, presale and VIP
 * widgets and shows the currently active subscription with a countdown. The buy handlers ignore
 * taps while a tier is locked or still loading, check the license requirement, lock input and
 * start the purchase. A successful monthly or yearly purchase refreshes the lifetime tier and the
 * current-subscription panel; any other purchase closes the screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;


using EVTELIX.Network.Thrift.Model;

using UnityEngine;
using UnityEngine.UI;

public class SelectSubscriptionScreen : PlanimatedScreen {
    [Inject]
    private InAppPurchaseManager inAppPurchaseManager;
    [Inject]
    private TickersManager tickersManager;
    [Inject]
    private MemoryCleaner memoryCleaner;
    [Inject]
    private VipAccauntManager vipAccauntManager;
    [Inject]
    private SubscriptionManager subscriptionManager;
    [SerializeField]
    private Text monthlyPrice;
    [SerializeField]
    private Text yearlyPrice;
    [SerializeField]
    private Text infinitePrice;
    [SerializeField]
    private Text monthlyGain;
    [SerializeField]
    private Text yearlyGain;
    [SerializeField]
    private Text infiniteGain;
    [SerializeField]
    private Text monthlyDescription;
    [SerializeField]
    private Text yearlyDescription;
    [SerializeField]
    private Text infiniteDescription;
    [SerializeField]
    private Text monthlyTotal;
    [SerializeField]
    private Text yearlyTotal;
    [SerializeField]
    private GameObject monthlyLockGO;
    [SerializeField]
    private GameObject yearlyLockGO;
    [SerializeField]
    private GameObject infiniteLockGO;
    [SerializeField]
    private GameObject everyDayGainGO;
    [SerializeField]
    private GameObject forEveryDayGO;
    [SerializeField]
    private Timer subscriptionTimer;
    [SerializeField]
    private Text currentSubscriptionGainText;
    [SerializeField]
    private Text activateText;
    [SerializeField]
    private Text monthlyVipPointsText;
    [SerializeField]
    private Text yearlyVipPointsText;
    [SerializeField]
    private Text infiniteVipPointsText;
    [SerializeField]
    private GameObject monthlyVipGO;
    [SerializeField]
    private GameObject yearlyVipGO;
    [SerializeField]
    private GameObject inifiniteVipGO;
    [SerializeField]
    private GameObject customSaleGO;
    [SerializeField]
    private Text monthlyPreSalePrice;
    [SerializeField]
    private Text yearlyPreSalePrice;
    [SerializeField]
    private Text infinitePreSalePrice;
    [SerializeField]
    private GameObject loadingStatusTileGO;
    [SerializeField]
    private GameObject loadingMonthlyGO;
    [SerializeField]
    private GameObject loadingYearlyGO;
    [SerializeField]
    private GameObject loadingInfiniteGO;

    /// <summary>
    /// Full store product list, set by Init or by a successful query; SetProductUi searches it by
    /// SKU to find a discounted product's original price.
    /// </summary>
    private List<InAppPurchaseManager.InAppProductInfo> products;

    /// <summary>
    /// Tier products as returned by the subscription manager; a null entry leaves that tier's lock
    /// object active, so its buy handler never reaches BuySubscription.
    /// </summary>
    private InAppPurchaseManager.InAppProductInfo monthlySubsProductInfo;
    private InAppPurchaseManager.InAppProductInfo yearlySubsProductInfo;
    private InAppPurchaseManager.InAppProductInfo infiniteSubsProductInfo;
    private Subscription currentSubscription;
    /// <summary>
    /// Held across the asynchronous purchase and released by either the success path or the failure
    /// callback passed to Purchase.
    /// </summary>
    private UIManager.InputLock inputLock;

    /// <summary>
    /// Only takes effect if called before OnStart, which skips the store query when both this list
    /// and subscriptionManager.Products are already set.
    /// </summary>
    public void Init(List<InAppPurchaseManager.InAppProductInfo> prods) {
        products = prods;
    }

    /// <summary>
    /// Loading placeholders go up first, so the buy handlers stay blocked until products are known,
    /// even while the query is pending.
    /// </summary>
    protected override void OnStart() {
        SetProductsLoading(true);
        if (products == null || subscriptionManager.Products == null) {
            QueryProducts();
        }
        else {
            SetProductsLoading(false);
            InitSubscriptionProducts();
        }
    }

    private void InitSubscriptionProducts() {
        monthlySubsProductInfo = InitSubscriptionProduct(SubscriptionSubType.GOLD_PASS_MONTH, monthlyLockGO, monthlyPrice, monthlyGain, monthlyDescription, monthlyTotal, monthlyVipGO, monthlyVipPointsText, monthlyPreSalePrice);
        yearlySubsProductInfo = InitSubscriptionProduct(SubscriptionSubType.GOLD_PASS_YEAR, yearlyLockGO, yearlyPrice, yearlyGain, yearlyDescription, yearlyTotal, yearlyVipGO, yearlyVipPointsText, yearlyPreSalePrice);
        infiniteSubsProductInfo = InitSubscriptionProduct(SubscriptionSubType.GOLD_PASS_LIFETIME, infiniteLockGO, infinitePrice, infiniteGain, infiniteDescription, vipGo: inifiniteVipGO, vipPointsText: infiniteVipPointsText, presalePriceText: infinitePreSalePrice);
        UpdateCurrentSubscriptionInfo();
    }

    /// <summary>
    /// The lifetime tier is fetched through a separate manager call; the other tiers are looked up
    /// by subtype. Trailing widgets are optional, and the lifetime call passes no total text.
    /// </summary>
    private InAppPurchaseManager.InAppProductInfo InitSubscriptionProduct(SubscriptionSubType subscriptionType, GameObject lockGo, Text priceText, Text gainText, Text descText, Text totalText = null, GameObject vipGo = null, Text vipPointsText = null, Text presalePriceText = null) {
        var productInfo = subscriptionType == SubscriptionSubType.GOLD_PASS_LIFETIME
            ? subscriptionManager.GeLifetimeSubscriptionProduct()
            : subscriptionManager.GetSubscriptionInApp(subscriptionType);
        SetProductUi(subscriptionType, lockGo, priceText, gainText, descText, totalText, presalePriceText, vipGo, vipPointsText, productInfo);
        return productInfo;
    }

    /// <summary>
    /// When the product is null only the lock is shown, and the texts keep whatever they held
    /// before.
    /// </summary>
    private void SetProductUi(SubscriptionSubType subscriptionType, GameObject lockGo, Text priceText, Text gainText, Text descText, Text totalText, Text presalePriceText, GameObject vipGo, Text vipPointsText, InAppPurchaseManager.InAppProductInfo product) {
        var isActive = product != null;
        lockGo.SetActive(!isActive);
        if (isActive) {
            descText.text = subscriptionType == SubscriptionSubType.GOLD_PASS_LIFETIME ? "labelInifiniteSubscription".Localize() : string.Format("labelSubscriptionDays".Localize(), product.Product.SubscriptionTerm);
            priceText.text = product.Price;
            gainText.text = "№" + product.Product.TotalAmount.ToString("0");
            if (totalText != null) {
                // Whole-term total is the per-period amount times the term. For example,
                // TotalAmount 50 and a term of 30 display "№1500".
                totalText.text = "№" + (product.Product.TotalAmount * product.Product.SubscriptionTerm).ToString("0");
            }
            if (presalePriceText != null) {
                var currentTimestamp = settings.CurrentServerTimestamp;
                // A presale needs a distinct original SKU and the current server time inside the
                // discount interval, with the start excluded and the end included. With Starts 100
                // and Ends 200, a time of 100 shows no presale, while 200 does.
                var hasPresale = product.Product.__isset.originalSku && !product.Product.OriginalSku.Equals(product.Product.Sku)
                    && product.Product.__isset.discountInterval && product.Product.DiscountInterval.Starts < currentTimestamp && currentTimestamp <= product.Product.DiscountInterval.Ends;
                presalePriceText.gameObject.SetActive(hasPresale);
                if (hasPresale) {
                    // If no product with the original SKU is in the list, the presale text stays
                    // visible with its previous contents.
                    var originaProduct = products.FirstOrDefault(p => p.Product.Sku == product.Product.OriginalSku);
                    if (originaProduct != null) {
                        presalePriceText.text = originaProduct.Price;
                    }
                }
            }
            vipPointsText.text = product.Product.VipPoints.ToString("0");
            // VIP points are written every time, but their container appears only when VIP is
            // configured.
            vipGo.SetActive(vipAccauntManager.IsVipConfigurated());
        }
    }

    /// <summary>
    /// The active subscription is resolved against server time. Its remaining time feeds the timer:
    /// TimeExpire 1000 at time 400 gives 600 seconds.
    /// </summary>
    private void UpdateCurrentSubscriptionInfo() {
        var currentTimestamp = settings.CurrentServerTimestamp;
        currentSubscription = settings.Profile.GetActiveSubscription(currentTimestamp);
        var hasSubscription = currentSubscription != null;
        subscriptionTimer.gameObject.SetActive(hasSubscription);
        everyDayGainGO.SetActive(hasSubscription);
        forEveryDayGO.SetActive(hasSubscription);
        activateText.text = hasSubscription ? "labelGPActive".Localize() : "labelNoActiveSubscription".Localize();
        if (hasSubscription) {
            var awardTimeSec = currentSubscription.TimeExpire - currentTimestamp;
            currentSubscriptionGainText.text = "№" + currentSubscription.PremiumAmountReward.ToString("0");
            subscriptionTimer.Init(awardTimeSec, null, string.Empty, string.Empty);
        }
    }

    private void BuySubscription(InAppPurchaseManager.InAppProductInfo productInfo) {
        // The license gate applies only when the product explicitly sets requiredLicense;
        // otherwise any license level may buy.
        if (productInfo.Product.__isset.requiredLicense && productInfo.Product.RequiredLicense > settings.Profile.License) {
            tickersManager.ShowMessage(string.Format("labelPurchaseAvailableAfter".Localize(), productInfo.Product.RequiredLicense));
        }
        else {
            // Input is locked before memory cleanup so that no other UI action can start while the
            // cleanup and purchase run. The purchase itself is launched from the cleanup callback.
            inputLock = uiManager.LockInput();
            memoryCleaner.CleanMemory(() => {
                inAppPurchaseManager.Purchase(PurchaseSource.Popup, productInfo, () => OnSuccess(productInfo), () => inputLock.Unlock());
            });
        }
    }

    private void OnSuccess(InAppPurchaseManager.InAppProductInfo productInfo) {
        inputLock.Unlock();
        // Monthly and yearly purchases keep the screen open and re-read the lifetime product and
        // active subscription from the managers. Every other subtype, including lifetime, closes
        // the screen.
        if (productInfo.Product.SubscriptionSubType == SubscriptionSubType.GOLD_PASS_MONTH || productInfo.Product.SubscriptionSubType == SubscriptionSubType.GOLD_PASS_YEAR) {
            infiniteSubsProductInfo = InitSubscriptionProduct(SubscriptionSubType.GOLD_PASS_LIFETIME, infiniteLockGO, infinitePrice, infiniteGain, infiniteDescription, vipGo: inifiniteVipGO, vipPointsText: infiniteVipPointsText, presalePriceText: infinitePreSalePrice);
            UpdateCurrentSubscriptionInfo();
        }
        else {
            CloseScreen();
        }
    }

    public void OnBuyMonthly() {
        // Both checks are needed: the lock marks a missing product, and the loading flag marks
        // info fields that may still be null before the query returns.
        if (!monthlyLockGO.activeSelf && !loadingMonthlyGO.activeSelf) {
            BuySubscription(monthlySubsProductInfo);
        }
    }

    public void OnBuyYearly() {
        if (!yearlyLockGO.activeSelf && !loadingYearlyGO.activeSelf) {
            BuySubscription(yearlySubsProductInfo);
        }
    }

    public void OnBuyLifeTime() {
        if (!infiniteLockGO.activeSelf && !loadingInfiniteGO.activeSelf) {
            BuySubscription(infiniteSubsProductInfo);
        }
    }

    protected void QueryProducts() {
        // No failure callback is given, so if the query fails the loading placeholders stay up and
        // purchases remain blocked.
        inAppPurchaseManager.QueryProducts(OnQueryProductsSuccess, null);
    }

    protected virtual void OnQueryProductsSuccess(List<InAppPurchaseManager.InAppProductInfo> prods) {
        // The response can arrive after the screen has been destroyed or hidden, and touching its
        // widgets then is skipped.
        if (this.IsNullOrInactive()) {
            return;
        }

        // The list is also stored in the subscription manager, so a later screen with its own list
        // passed through Init can skip querying. A null result leaves the loading state in place.
        if (prods != null) {
            subscriptionManager.Products = prods;
            products = prods;
            SetProductsLoading(false);
            InitSubscriptionProducts();
        }
    }

    /// <summary>
    /// One switch covers the status tile and every tier's overlay, keeping the overlays in step
    /// with the buy handlers' checks.
    /// </summary>
    private void SetProductsLoading(bool isLoading) {
        loadingStatusTileGO.SetActive(isLoading);
        loadingMonthlyGO.SetActive(isLoading);
        loadingYearlyGO.SetActive(isLoading);
        loadingInfiniteGO.SetActive(isLoading);
    }
}
