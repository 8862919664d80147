using System.Collections.Generic;
using EVTELIX.Network.Thrift.Model;
using InAppProductInfo = InAppPurchaseManager.InAppProductInfo;

/// <summary>
/// Keeps the store's product list, asked for once when the manager is made, for the offers that
/// point at products by id.
/// </summary>
public class ProductManager
{
	/// <summary>
	/// A career offer with the store product it sells.
	/// </summary>
	public class CareerOffer
	{
		public SpecialOffer Offer;
		public InAppProductInfo InApp;
	}

	[Inject]
	private InAppPurchaseManager inAppPurchaseManager;

	/// <summary>
	/// Null until the store has answered.
	/// </summary>
	public List<InAppProductInfo> InappProducts { get; private set; }

	private void PostConstruct()
	{
		inAppPurchaseManager.QueryProducts(products => InappProducts = products);
	}
}
