using System;
using System.Collections.Generic;
using InAppProductInfo = InAppPurchaseManager.InAppProductInfo;

/// <summary>
/// The currency shop: its pages (gold, credits, special offers, prize boxes) show the store's
/// products once the store has answered; one page shows at a time, gold unless another is chosen.
/// </summary>
public class PremiumScreen : ScreenController
{
	[Inject]
	private InAppPurchaseManager inAppPurchaseManager;

	[Inject]
	private SubscriptionManager subscriptionManager;

	private PremiumShopPage[] pages;

	private Type selectedPage = typeof(PremiumShopPageGold);

	/// <summary>
	/// Set when a purchase was made here, for the screens behind to refresh.
	/// </summary>
	public bool SomethingPurchased { get; set; }

	protected override void OnStart()
	{
		pages = GetComponentsInChildren<PremiumShopPage>(true);
		foreach (PremiumShopPage page in pages)
		{
			page.InitPage();
		}
		ShowSelectedPage();
		inAppPurchaseManager.QueryProducts(OnProductsReceived);
	}

	/// <summary>
	/// Shows the page of the given type; chosen before the screen starts, it is the first shown.
	/// </summary>
	public void SelectPage(Type pageType)
	{
		selectedPage = pageType;
		if (pages != null)
		{
			ShowSelectedPage();
		}
	}

	public override void OnBackPressed()
	{
		CloseScreen();
	}

	private void OnProductsReceived(List<InAppProductInfo> products)
	{
		if (this.IsNullOrInactive())
		{
			return;
		}
		// The subscription offers are looked up among them, as the subscription screens keep them.
		subscriptionManager.Products = products;
		// A page whose offers need the products (the special offers') shows once it has them.
		foreach (PremiumShopPage page in pages)
		{
			page.Products = products;
			page.UpdatePage(ShowSelectedPage);
		}
	}

	private void ShowSelectedPage()
	{
		foreach (PremiumShopPage page in pages)
		{
			page.gameObject.SetActive(page.GetType() == selectedPage);
		}
	}
}
