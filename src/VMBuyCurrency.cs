using System.Collections.Generic;
using System.Linq;
using EVTELIX.Network.Thrift.Model;
using InAppProductInfo = InAppPurchaseManager.InAppProductInfo;

/// <summary>
/// The currency shop ("View-BuyCurrency"): the store's gold packs in its four lots, with their
/// price, amount, bonus and the bonus of a running in-app offer. Billing stays marked as processing
/// while the store is asked and while a purchase runs, and no lot can be bought meanwhile.
/// </summary>
public class VMBuyCurrency : ViewModelAbstract
{
	[Inject]
	private InAppPurchaseManager inAppPurchaseManager;

	[Inject]
	private SpecialOffersManager specialOffersManager;

	[Inject]
	private ProductManager productManager;

	private VMBuyCurrencyContext context = new VMBuyCurrencyContext();

	protected override void OnContextInitEvent()
	{
		RootContext.SetContext(context);
		context.BillingProcessing = true;
		inAppPurchaseManager.QueryProducts(OnProductsReceived, reason =>
		{
			context.BillingProcessing = false;
			UIRootManager.Alert(reason);
		});
	}

	/// <summary>
	/// The lots show as on the thumbs-up page (a reward for following the game).
	/// </summary>
	public void EnableThumzap()
	{
		foreach (NDataPremiumLot lot in Lots())
		{
			lot.ThumzapMode = true;
		}
	}

	/// <summary>
	/// Buys the pack of lot 1 to 4; a purchase the store takes ends with the "purchased" message.
	/// </summary>
	public void Buy(int lotNumber)
	{
		InAppProductInfo product = Lots()[lotNumber - 1].Product;
		if (InputLocked || context.BillingProcessing || product == null)
			return;
		context.BillingProcessing = true;
		inAppPurchaseManager.Purchase(PurchaseSource.Shop, product, () =>
		{
			context.BillingProcessing = false;
			UIRootManager.Alert(string.Format(Localization.Get("lblpurchase"), "'" + product.Product.Id + "'"));
		}, () => context.BillingProcessing = false);
	}

	/// <summary>
	/// The lots' buy buttons.
	/// </summary>
	public void BuyLot1() { Buy(1); }

	public void BuyLot2() { Buy(2); }

	public void BuyLot3() { Buy(3); }

	public void BuyLot4() { Buy(4); }

	protected override void OnBackEvent()
	{
		View.Close();
	}

	protected override void OnHardwareBackEvent()
	{
		OnBackEvent();
	}

	private void OnProductsReceived(List<InAppProductInfo> products)
	{
		if (this.IsNullOrInactive())
			return;
		List<InAppProductInfo> packs = products.Where(p => p.IsGold && !p.IsSubscription).ToList();
		NDataPremiumLot[] lots = Lots();
		for (int i = 0; i < lots.Length; i++)
		{
			lots[i].Active = i < packs.Count;
			if (lots[i].Active)
			{
				SetLot(lots[i], packs[i]);
			}
		}
		context.BillingProcessing = false;
	}

	private void SetLot(NDataPremiumLot lot, InAppProductInfo product)
	{
		int bonus = product.GetBonusAmount(Settings.Profile);
		lot.ProductProperty.SetValue(product);
		lot.NameProperty.SetValue(product.LocalizedTitle());
		lot.PriceProperty.SetValue(product.Price);
		lot.FundsPremiumProperty.SetValue(product.GetBaseAmount(Settings.Profile).ToString());
		lot.HaveBonus = bonus > 0;
		lot.Bonus = "+ " + bonus;
		SpecialOffer offer = specialOffersManager.GetPurchaseSpecialOffer(product.Product.Id, productManager);
		lot.OfferBonusPercent = offer != null ? offer.InAppPurchaseOffer.BonusInPercent : 0;
	}

	private NDataPremiumLot[] Lots()
	{
		return new[] { context.Lot1, context.Lot2, context.Lot3, context.Lot4 };
	}
}
