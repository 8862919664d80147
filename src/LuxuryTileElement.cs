/*
 * A premium-shop tile that shows one of three kinds of purchase, chosen by which Init overload is
 * called: a subscription tier, an in-app VIP-time product, or VIP time bought with in-game cash.
 * Each overload stores a buy callback, turns on its own content root, and fills in prices, day
 * counts, sale markers and VIP points through UpdateSubscription, UpdateVipPurchase and
 * SetInAppProduct, which all read the shared product field. OnClick later hands the stored
 * purchase to the matching callback. It prefers the cash purchase when one was set, and otherwise
 * runs CheckProduct's licence and VIP checks first. Dependencies are injected in Awake, so Init
 * must come after it.
 */
using UnityEngine;
using UnityEngine.UI;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;

public class LuxuryTileElement : MonoBehaviour {

	[Inject]
	private VipManager vipManager;

	[Inject]
	private SubscriptionManager subscriptionManager;

	[Inject]
	private TickersManager tickersManager;

	[Inject]
	private UIAssetManager uiAssetManager;

	[Inject]
	private UIManager uiManager;

	[Inject]
	private Settings settings;

	[SerializeField]
	private Planimator activePlanimator;

	[SerializeField]
	private Text price;

	[SerializeField]
	private Text oldPrice;

	[SerializeField]
	private Text gain;

	[SerializeField]
	private Text numberOfDays;

	[SerializeField]
	private Text total;

	[SerializeField]
	private Image infoImage;

	[SerializeField]
	private Image subscriptionBkgdImage;

	[SerializeField]
	private GameObject subscriptionSaleMarkerGO;

	[SerializeField]
	private Text subscriptionSaleMarkerText;

	[SerializeField]
	private GameObject lockGO;

	[SerializeField]
	private Text vipPointsText;

	[SerializeField]
	private GameObject vipGO;

	[SerializeField]
	private GameObject loadingGO;

	[SerializeField]
	private GameObject subscriptionGO;

	[SerializeField]
	private GameObject vipPurchaseGO;

	[SerializeField]
	private GameObject emptyGO;

	[SerializeField]
	private Text vipTimeNumberOfDays;

	[SerializeField]
	private Text vipTimePrice;

	[SerializeField]
	private Text vipTimeOldPrice;

	[SerializeField]
	private Text vipTimeVipPointsText;

	[SerializeField]
	private GameObject vipTimeVipGO;

	[SerializeField]
	private GameObject vipSaleMarkerGO;

	[SerializeField]
	private Text vipSaleMarkerText;

	private SubscriptionSubType subscriptionSubType;

	/// <summary>
	/// Product behind the tile. It is set by the in-app overload or looked up in
	/// UpdateSubscription, and read by SetInAppProduct, SetVip, CheckProduct and OnClick.
	/// </summary>
	private InAppPurchaseManager.InAppProductInfo product;

	/// <summary>
	/// Non-null only after the cash overload of Init, and then OnClick skips CheckProduct entirely.
	/// </summary>
	private VipStatusPurchase vipTimeCashPurchase;

	private System.Action<InAppPurchaseManager.InAppProductInfo> onBuyProduct;

	private System.Action<VipStatusPurchase> onBuyProductForCash;

	protected virtual void Awake() {
		// Fills the [Inject] fields, which every Init overload reads, so this has to run before
		// any Init call.
		DependencyInjector.Inject(this);
	}

	public void Init(SubscriptionSubType subscriptionSubType, System.Action<InAppPurchaseManager.InAppProductInfo> onBuyProduct) {
		this.onBuyProduct = onBuyProduct;
		this.subscriptionSubType = subscriptionSubType;
		this.subscriptionGO.SetActive(true);
		this.subscriptionBkgdImage.color = this.subscriptionManager.GetProductColor(subscriptionSubType);
		UpdateSubscription();
	}

	public void Init(InAppPurchaseManager.InAppProductInfo product, System.Action<InAppPurchaseManager.InAppProductInfo> onBuyProduct) {
		this.onBuyProduct = onBuyProduct;
		this.product = product;
		this.vipPurchaseGO.SetActive(true);
		// UpdateVipPurchase hides the points row and old price first, and SetInAppProduct may turn
		// them on again, so this order matters.
		UpdateVipPurchase(product.Product.SubscriptionTerm);
		SetInAppProduct(vipTimePrice, vipTimeOldPrice, vipTimeVipGO, vipTimeVipPointsText, vipSaleMarkerGO, vipSaleMarkerText);
	}

	public void Init(VipStatusPurchase vipStatusPurchase, System.Action<VipStatusPurchase> onBuyProductForCash) {
		this.onBuyProductForCash = onBuyProductForCash;
		vipTimeCashPurchase = vipStatusPurchase;
		this.vipPurchaseGO.SetActive(true);
		UpdateVipPurchase(vipStatusPurchase.Days);
		// The price comes from vipManager rather than a store product and is rounded to a whole
		// number by the "0" format. The points row and old price stay hidden in this mode.
		vipTimePrice.text = "№" + vipManager.GetVipStatusPurchasePrice(vipStatusPurchase).ToString("0");
	}

	public void UpdateVipPurchase(int vipTimeInDays) {
		vipTimeNumberOfDays.text = string.Format("labelSubscriptionDays".Localize(), vipTimeInDays);
		vipTimeVipGO.gameObject.SetActive(false);
		vipTimeOldPrice.gameObject.SetActive(false);
	}

	public void UpdateSubscription() {
		// Lifetime passes are looked up through a separate call, while other tiers are looked up
		// by their subtype.
		var isLifetimeSub = subscriptionSubType == SubscriptionSubType.GOLD_PASS_LIFETIME;
		this.product = isLifetimeSub ? subscriptionManager.GeLifetimeSubscriptionProduct() : subscriptionManager.GetSubscriptionInApp(subscriptionSubType);
		var result = (this.product != null);
		// When no product is found, nothing on the tile is updated and product stays null, so
		// CheckProduct later blocks the click.
		if (result) {
			this.name = subscriptionSubType.ToString();
			// The sprite path uses the enum's integer value, for example a subtype with value 2
			// loads "PremiumShop/Subscription02".
			infoImage.sprite = this.uiAssetManager.LoadSprite("PremiumShop/Subscription0" + (int)subscriptionSubType);
			numberOfDays.text = isLifetimeSub ? "labelInifiniteSubscription".Localize() : string.Format("labelSubscriptionDays".Localize(), product.Product.SubscriptionTerm);
			gain.text = "№" + product.Product.TotalAmount.ToString("0");
			total.gameObject.SetActive(!isLifetimeSub);
			if (!isLifetimeSub) {
				// The total is the per-day amount times the term, for example 50 over a 30-day
				// term shows 1500.
				total.text = "№" + (product.Product.TotalAmount * product.Product.SubscriptionTerm).ToString("0");
			}
			SetInAppProduct(price, oldPrice, vipGO, vipPointsText, subscriptionSaleMarkerGO, subscriptionSaleMarkerText);
		}
	}

	private void SetInAppProduct(Text priceText, Text oldPriceText, GameObject pointsGO, Text pointsText, GameObject saleMarkerGO, Text saleMarkerText) {
		oldPrice.gameObject.SetActive(false);
		// Accessible products show the store price. When they are on sale, they also show a sale
		// marker and use the price of the product from GetSaleProduct as the old price, which is
		// left unchanged if that lookup returns null.
		if (subscriptionManager.IsProductAccessable(product.Product)) {
			priceText.text = product.Price;
			var isProductOnSale = IsProductOnSale();
			oldPriceText.gameObject.SetActive(isProductOnSale);
			if (isProductOnSale) {
				saleMarkerGO.SetActive(true);
				saleMarkerText.text = "labelSaleMarker".Localize();
				var realProduct = subscriptionManager.GetSaleProduct(product);
				if (realProduct != null) {
					oldPriceText.text = realProduct.Price;
				}
			}
		}
		else {
			// Inaccessible products show a not-available label instead of a price, and VIP-only
			// ones also get a limited-offer marker.
			if (product.Product.VipOnly) {
				saleMarkerGO.SetActive(true);
				saleMarkerText.text = "labelMarkerLimitedOffer".Localize();
			}
			priceText.text = "labelPremiumStoreVipProductNotAvailable".Localize();
		}
		SetVip(pointsGO, pointsText);
	}

	bool IsProductOnSale() {
		var timestamp = settings.CurrentServerTimestamp;
		// On sale needs an original SKU that is set, non-empty and different from the current SKU,
		// plus a discount window with Starts < now <= Ends, where an Ends of 0 means open-ended.
		// For example, Starts 100, Ends 0 and now 150 gives true, but Ends 120 with now 150 gives
		// false.
		return product.Product.__isset.originalSku && !string.IsNullOrEmpty(product.Product.OriginalSku) && !product.Product.OriginalSku.Equals(product.Product.Sku) && product.Product.__isset.discountInterval && (product.Product.DiscountInterval.Starts < timestamp && !(timestamp > (product.Product.DiscountInterval.Ends == 0 ? int.MaxValue : product.Product.DiscountInterval.Ends)));
	}

	public void OnClick() {
		// A cash purchase is passed on without checks, and the in-app callback is not used for it.
		if (vipTimeCashPurchase != null) {
			onBuyProductForCash.Fire(vipTimeCashPurchase);
			return;
		}
		if (CheckProduct()) {
			onBuyProduct.Fire(product);
		}
	}

	private void SetVip(GameObject vipRoot, Text vipPoints) {
		var vip = vipManager.GetVipPoints(product);
		// The points row shows only when the VIP config is active and the product grants more than
		// zero points, but the text is written either way.
		vipRoot.gameObject.SetActive(vipManager.IsVipConfigActive() && vip > 0);
		vipPoints.text = vip.ToString();
	}

	private bool CheckProduct() {
		if (product == null) {
			return false;
		}
		var productInfo = product.Product;
		// The licence check applies only when the product sets a required licence, and a higher
		// requirement shows a ticker with that licence value.
		if (product.Product.__isset.requiredLicense && productInfo.RequiredLicense > settings.Profile.License) {
			tickersManager.ShowMessage(string.Format("labelPurchaseAvailableAfter".Localize(), productInfo.RequiredLicense));
			return false;
		}
		// VIP-only products need the VIP level reached and the VIP status active. Failing either
		// one shows its own message and cancels the purchase.
		if (productInfo.VipOnly) {
			var isAccessable = subscriptionManager.IsProductAccessable(productInfo, false);
			var message = string.Empty;
			if (!isAccessable) {
				message = "labelPremiumStoreVipLevelNotAchived";
			}
			else if (!vipManager.IsVipStatusActive()) {
				message = "labelPremiumStoreVipLevelAchivedStatusNotActive";
			}
			if (!string.IsNullOrEmpty(message)) {
				tickersManager.ShowMessage(message);
				return false;
			}
		}
		return true;
	}

}
