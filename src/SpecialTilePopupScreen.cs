using System.Collections.Generic;
using System.Linq;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using UnityEngine.UI;
using InAppProductInfo = InAppPurchaseManager.InAppProductInfo;

/// <summary>
/// The special offer of the shop's unlock tile: all licenses at once (the access-all product),
/// with its store price. Buy goes to the store; the popup closes once it is paid. Back closes it.
/// </summary>
public class SpecialTilePopupScreen : ScreenController
{
	[Inject]
	private InAppPurchaseManager inAppPurchaseManager;

	[SerializeField]
	private Text titleText;

	[SerializeField]
	private Text priceText;

	private InAppProductInfo product;

	public void Init(List<InAppProductInfo> products)
	{
		product = products.FirstOrDefault(p => p.ProductId.Equals(network_commonConstants.PRODUCT_ID_ACCESS_ALL));
		titleText.text = "labelUnlockAll".Localize();
		priceText.text = product != null ? product.Price : string.Empty;
	}

	public void OnBuyPressed()
	{
		if (product == null)
			return;
		inAppPurchaseManager.Purchase(PurchaseSource.Popup, product, () => CloseScreen(), null);
	}

	public override void OnBackPressed()
	{
		CloseScreen();
	}
}
