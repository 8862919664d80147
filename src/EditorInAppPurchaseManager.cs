/*
 * Simulates a store inside the Unity editor: products are answered locally and every purchase
 * succeeds after an alert. The public QueryProducts keeps only configured products with an id,
 * then either returns the cached info list or calls the protected QueryProducts and pairs each
 * result with its configured product. The cache lives in static fields, so all instances share it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

using InAppProductInfo = InAppPurchaseManager.InAppProductInfo;
using PurchaseProduct = EVTELIX.Network.Thrift.Model.PurchaseProduct;

public class EditorInAppPurchaseManager : InAppPurchaseManager {
	private static List<PurchaseProduct> _products = null;
	private static List<InAppProductInfo> _productsInfo = null;
	private static DateTime? _dtProductsInfo = null;

	public override void QueryProducts(Action<List<InAppProductInfo>> onSuccess, Action<string> onFailure) {
		List<PurchaseProduct> products = new List<PurchaseProduct>();
		foreach (PurchaseProduct product in _settings.PurchaseProducts.Products) {
			if (product != null && !string.IsNullOrEmpty(product.ProductId)) {
				products.Add(product);
			}
		}
		DateTime dt = DateTime.UtcNow;
		// Refetches on first use, when the filtered product list differs element by element, or
		// when the cached time is over five minutes away in either direction; cached at 12:00 and
		// called at 12:06, it refetches.
		if (_products == null || _productsInfo == null || !products.SequenceEqual(_products) || !_dtProductsInfo.HasValue || Math.Abs((dt - _dtProductsInfo.Value).TotalMinutes) > 5d) {
			// Set before the query because the callback matches results against this list.
			_products = products;
			QueryProducts(_products.Select(p => p.ProductId).ToArray(), (List<InAppProductInfo> productsInfo) => {
				List<InAppProductInfo> productInfos = new List<InAppProductInfo>();
				// Output follows configured order; only the first matching info per product is
				// kept, and unmatched infos are dropped.
				foreach (PurchaseProduct product in _products) {
					foreach (InAppProductInfo productInfo in productsInfo) {
						if (!string.Equals(productInfo.ProductId, product.ProductId)) {
							continue;
						} else {
							productInfo.Product = product;
							productInfos.Add(productInfo);
							break;
						}
					}
				}
				_productsInfo = productInfos;
				// Stamps the request time, not the response time.
				_dtProductsInfo = dt;
				onSuccess(_productsInfo);
			}, onFailure);
		} else {
			onSuccess(_productsInfo);
		}
	}

	public override void ProcessUnfinishedTransactions() {
		Debug.Log("ProcessUnfinishedTransactions");
	}

	protected override void QueryProducts(string[] productIds, Action<List<InAppProductInfo>> onSuccess, Action<string> onFailure) {
		Debug.Log(string.Format("QueryProducts: [{0}]", string.Join(", ", productIds)));
		List<InAppProductInfo> productsInfo = new List<InAppProductInfo>();
		foreach (string productId in productIds) {
			// Each id becomes its own title, with a fixed price text and currency code.
			productsInfo.Add(new InAppProductInfo { ProductId = productId, Title = productId, Price = "-.-", CurrencyCode = "ILR" });
		}
		onSuccess(productsInfo);
	}

	public override void Purchase(InAppProductInfo productInfo, Action onSuccess, Action<string> onFailure) {
		Debug.Log(string.Format("Purchase: {0}", productInfo));
		uiManager.Alert(string.Format("Purchase of '{0}' completed.", productInfo.ProductId), null, null, null, null, null);
		onSuccess();
	}
}
