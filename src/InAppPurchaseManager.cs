using System;
using System.Collections.Generic;
using System.Linq;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// The game's side of the platform store. The server lists the purchase products; each platform
/// form asks its store for their details (title, local price) and buys them there. Screens query
/// the products and buy through here.
/// </summary>
public abstract class InAppPurchaseManager : InjectReceiver
{
	/// <summary>
	/// A store product: the store's details joined with the server's PurchaseProduct. The game-side
	/// flags read false, NONE or empty while Product is null.
	/// </summary>
	public class InAppProductInfo
	{
		[Inject]
		private VipManager vipManager;

		public InAppProductInfo()
		{
			DependencyInjector.Inject(this);
		}

		public PurchaseProduct Product { get; set; }

		/// <summary>
		/// The store's id of the product, the server's PurchaseProduct.ProductId.
		/// </summary>
		public string ProductId { get; set; }
		public string Title { get; set; }
		/// <summary>
		/// The store's local price text.
		/// </summary>
		public string Price { get; set; }
		public string CurrencyCode { get; set; }

		public bool IsSubscription
		{
			// Set or not set, not the value, tells a subscription.
			get { return Product != null && Product.__isset.subscriptionType; }
		}

		public bool IsGold
		{
			get { return Product != null && Product.CurrencyType == PurchaseProductType.GOLD; }
		}

		public bool IsCash
		{
			get { return Product != null && Product.CurrencyType == PurchaseProductType.CASH; }
		}

		/// <summary>
		/// A server title wins; otherwise the key is "PurchaseProduct_" and the server id.
		/// </summary>
		public string LocalizedTitle()
		{
			if (Product == null)
			{
				return string.Empty;
			}
			if (!string.IsNullOrEmpty(Product.Title))
			{
				return Product.Title;
			}
			return Localization.Get("PurchaseProduct_" + Product.Id);
		}

		/// <summary>
		/// The two known badges are localized; any other shows the server's BadgeTitle.
		/// </summary>
		public string LocalizedBadge()
		{
			if (Product == null)
			{
				return string.Empty;
			}
			switch (Product.Badge)
			{
				case PurchaseProductBadge.BEST_VALUE:
					return Localization.Get("labelBestValue");
				case PurchaseProductBadge.MOST_POPULAR:
					return Localization.Get("labelMostPopular");
			}
			return Product.BadgeTitle;
		}

		public int GetBaseAmount(EVTELIX.Profile profile)
		{
			return Product == null ? 0 : Product.BaseAmount;
		}

		/// <summary>
		/// The product's own bonus plus what the player's VIP level adds to it.
		/// </summary>
		public int GetBonusAmount(EVTELIX.Profile profile)
		{
			return Product == null ? 0 : vipManager.GetInAppBonus(Product) + Product.BonusAmount;
		}

		public override string ToString()
		{
			return string.Format("[InAppProductInfo: ProductId={0}, Title={1}, Price={2}, CurrencyCode={3}, Product={4}]", ProductId, Title, Price, CurrencyCode, Product);
		}
	}

	[Inject]
	protected Settings _settings;

	[Inject]
	protected UIManager uiManager;

	[Inject]
	private ApplicationEventDispatcher appEventDispatcher;

	/// <summary>
	/// The server's products with an id, in the server's order, each joined with what the store
	/// answers for it; a product the store does not know is left out.
	/// </summary>
	public virtual void QueryProducts(Action<List<InAppProductInfo>> onSuccess, Action<string> onFailure = null)
	{
		List<PurchaseProduct> products = _settings.PurchaseProducts.Products.Where(p => p != null && !string.IsNullOrEmpty(p.ProductId)).ToList();
		QueryProducts(products.Select(p => p.ProductId).ToArray(), productsInfo =>
		{
			List<InAppProductInfo> result = new List<InAppProductInfo>();
			foreach (PurchaseProduct product in products)
			{
				InAppProductInfo info = productsInfo.FirstOrDefault(i => i.ProductId == product.ProductId);
				if (info != null)
				{
					info.Product = product;
					result.Add(info);
				}
			}
			onSuccess.Fire(result);
		}, onFailure);
	}

	/// <summary>
	/// Asks the store for the details of the given products.
	/// </summary>
	protected abstract void QueryProducts(string[] productIds, Action<List<InAppProductInfo>> onSuccess, Action<string> onFailure);

	/// <summary>
	/// Buys the product in the store; onFailure gets the store's reason.
	/// </summary>
	public abstract void Purchase(InAppProductInfo productInfo, Action onSuccess, Action<string> onFailure);

	/// <summary>
	/// Finishes the purchases the store paid for but the game has not taken yet.
	/// </summary>
	public abstract void ProcessUnfinishedTransactions();

	/// <summary>
	/// A purchase from a screen: the store's refusal is shown to the player before onFailure.
	/// </summary>
	public void Purchase(PurchaseSource source, InAppProductInfo productInfo, Action onSuccess, Action onFailure)
	{
		UnityEngine.Debug.Log(string.Format("Purchase from {0}: {1}", source, productInfo.ProductId));
		Purchase(productInfo, onSuccess, reason =>
		{
			if (!string.IsNullOrEmpty(reason))
			{
				uiManager.Alert.Message(reason);
			}
			onFailure.Fire();
		});
	}

	/// <summary>
	/// As ProcessUnfinishedTransactions, after the given seconds (the map passes one frame, so a
	/// screen that has just opened finishes starting first).
	/// </summary>
	public void ProcessUnfinishedTransactionsWithDelay(float delay)
	{
		appEventDispatcher.WaitDelay(delay, ProcessUnfinishedTransactions);
	}
}
