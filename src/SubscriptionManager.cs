/*
 * Selects gold pass subscription products from an assigned product list for display and purchase.
 * Products must be set before the query methods run, because they read the list directly.
 * GeLifetimeSubscriptionProduct chooses between the full-price lifetime product and a discounted
 * one, based on the player's active subscription. GetSubscriptionInApp lets the revenue manager's
 * product override the monthly tier, and the availability checks build on that lookup. A subtype
 * color table and a VIP access check complete the class.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

public class SubscriptionManager : InjectReceiver
{
	[Inject]
	EVTELIX.Settings settings;
	[Inject]
	ScientificRevenueManager scientificRevenueManager;
	[Inject]
	VipManager vipManager;

	/// <summary>
	/// Null until Products is set, and the LINQ queries below throw ArgumentNullException on a null
	/// list.
	/// </summary>
	private List<InAppPurchaseManager.InAppProductInfo> products;

	public List<InAppPurchaseManager.InAppProductInfo> Products
	{
		get
		{
			return products;
		}
		set
		{
			products = value;
		}
	}

	public bool SubscribedToLifetime
	{
		get
		{
			var subscription = settings.Profile.GetActiveSubscription(settings.CurrentServerTimestamp);
			// An expiry of -1 is what marks the active subscription as lifetime.
			return subscription != null && subscription.TimeExpire == -1;
		}
	}

	public InAppPurchaseManager.InAppProductInfo GeLifetimeSubscriptionProduct()
	{
		InAppPurchaseManager.InAppProductInfo productToDisplay = null;
		var subscription = settings.Profile.GetActiveSubscription(settings.CurrentServerTimestamp);
		bool lifetimeDiscountAvailable = products.Any(p => p.ProductId.Equals(network_commonConstants.PRODUCT_ID_SUBSCRIPTION_GOLD_PASS_LIFETIME_DISCOUNT_MONTHLY) || p.ProductId.Equals(network_commonConstants.PRODUCT_ID_SUBSCRIPTION_GOLD_PASS_LIFETIME_DISCOUNT_YEARLY));
		// With no active subscription, or with neither discount product on offer, the full-price
		// lifetime product is returned.
		if (subscription == null || !lifetimeDiscountAvailable)
		{
			productToDisplay = products.FirstOrDefault(p => p.ProductId.Equals(network_commonConstants.PRODUCT_ID_SUBSCRIPTION_GOLD_PASS_LIFETIME));
			return productToDisplay;
		}

		if (subscription != null && subscription.Products != null)
		{
			// Yearly is checked first, so it wins when the subscription holds both yearly and
			// monthly products.
			var sub = subscription.Products.Any(p => p.SubscriptionSubType == SubscriptionSubType.GOLD_PASS_YEAR);
			if (sub)
			{
				productToDisplay = products.FirstOrDefault(p => p.ProductId.Equals(network_commonConstants.PRODUCT_ID_SUBSCRIPTION_GOLD_PASS_LIFETIME_DISCOUNT_YEARLY));
				return productToDisplay;
			}

			sub = subscription.Products.Any(p => p.SubscriptionSubType == SubscriptionSubType.GOLD_PASS_MONTH);
			if (sub)
				productToDisplay = products.FirstOrDefault(p => p.ProductId.Equals(network_commonConstants.PRODUCT_ID_SUBSCRIPTION_GOLD_PASS_LIFETIME_DISCOUNT_MONTHLY));
		}
		// Null when the subscription has neither subtype or the matching discount product is not
		// in the list.
		return productToDisplay;
	}

	public bool IsSubscriptionProductsAvailable()
	{
		return products.Any(product => product.IsSubscription && product.Product.SubscriptionType == SubscriptionType.GOLD_PASS);
	}

	/// <summary>
	/// Lifetime and custom share one color.
	/// </summary>
	private Dictionary<SubscriptionSubType, Color> productToColorMap = new Dictionary<SubscriptionSubType,Color>() {
		{SubscriptionSubType.GOLD_PASS_MONTH, new Color32(215, 218, 106, 255)},
		{SubscriptionSubType.GOLD_PASS_YEAR, new Color32(50, 152, 169, 255)},
		{SubscriptionSubType.GOLD_PASS_LIFETIME, new Color32(130, 188, 123, 255)},
		{SubscriptionSubType.GOLD_PASS_CUSTOM, new Color32(130, 188, 123, 255)}
	};

	public Color GetProductColor(SubscriptionSubType subType)
	{
		// The indexer throws KeyNotFoundException for a subtype missing from the map.
		return productToColorMap[subType];
	}

	public InAppPurchaseManager.InAppProductInfo GetSubscriptionInApp(SubscriptionSubType subType)
	{
		var purchaseProducts = scientificRevenueManager.GetPurchaseProducts();
		if (purchaseProducts != null && subType == SubscriptionSubType.GOLD_PASS_MONTH)
		{
			// Only the monthly tier can be overridden this way.
			var srSubscription = purchaseProducts.FirstOrDefault(p => p.__isset.subscriptionType && p.SubscriptionType == SubscriptionType.GOLD_PASS);
			if (srSubscription != null)
			{
				var onePriceTargetProduct = products.FirstOrDefault(p => p.Product.Sku.Equals(srSubscription.Sku));
				if (onePriceTargetProduct != null)
				{
					// The matched product is changed in place, so the subtype lookup below also
					// finds it as the monthly product with license 1.
					onePriceTargetProduct.Product.SubscriptionSubType = SubscriptionSubType.GOLD_PASS_MONTH;
					onePriceTargetProduct.Product.RequiredLicense = (int)License.LICENSE_1;
					return onePriceTargetProduct;
				}
			}
		}

		// Only a subscription has a subtype: a pack's unset one reads as the first (the month).
		return products.FirstOrDefault(prod => prod.IsSubscription && prod.Product.SubscriptionSubType == subType);
	}

	public InAppPurchaseManager.InAppProductInfo GetSaleProduct(InAppPurchaseManager.InAppProductInfo product)
	{
		// Null when no product's Sku equals this product's OriginalSku.
		return products.FirstOrDefault(p => p.Product.Sku == product.Product.OriginalSku);
	}

	public bool IsOnlyMonthlySubscriptionPresent()
	{
		// Each of the three calls queries the revenue manager again and may change a product as
		// shown above.
		return GetSubscriptionInApp(SubscriptionSubType.GOLD_PASS_MONTH) != null &&
		GetSubscriptionInApp(SubscriptionSubType.GOLD_PASS_YEAR) == null &&
		GetSubscriptionInApp(SubscriptionSubType.GOLD_PASS_LIFETIME) == null;
	}

	public InAppPurchaseManager.InAppProductInfo GetShortestSubscriptionAvailable()
	{
		// OrderBy uses the enum's numeric order, so month sorts first. Custom products are left
		// out.
		return
			products.Where(
				product =>
				product.IsSubscription && product.Product.SubscriptionType == SubscriptionType.GOLD_PASS &&
				product.Product.SubscriptionSubType != SubscriptionSubType.GOLD_PASS_CUSTOM).OrderBy(
					p => p.Product.SubscriptionSubType).FirstOrDefault();
	}

	public bool IsProductAccessable(PurchaseProduct product, bool checkVipStatusActive = true)
	{
		if (!product.VipOnly)
		{
			return true;
		}

		// A VIP-only product must be available from the VIP manager. It also needs active VIP
		// status unless checkVipStatusActive is false.
		return (!checkVipStatusActive || vipManager.IsVipStatusActive()) && vipManager.IsProductAvailable(product);
	}
}
