using System;
using System.Collections.Generic;
using System.Linq;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// Shows the profile's special offers as popups, one at a time: each Show method opens its popup
/// when it has an offer the player has not seen this session and returns true, the popup calling
/// onClosed when it closes; otherwise it returns false and onClosed is not called.
/// </summary>
public class OfferManager
{
	[Inject]
	private Settings settings;

	[Inject]
	private SpecialOffersManager specialOffersManager;

	[Inject]
	private MarketManager marketManager;

	private readonly HashSet<int> shownOffers = new HashSet<int>();

	/// <summary>
	/// An in-app offer (a bonus on currency packs) is running.
	/// </summary>
	public bool IsPremiumOfferActive()
	{
		return ActiveOffers().Any(offer => offer.InAppPurchaseOffer != null);
	}

	/// <summary>
	/// The career offer (a car with a pack, made for the player's career) waits to be seen.
	/// </summary>
	public bool IsCustomizableOfferNotificationActive()
	{
		return specialOffersManager.HasPendingCareerOffer();
	}

	/// <summary>
	/// The career offer is shown in the currency shop, once per device.
	/// </summary>
	public bool ShowCustomOfferPopup(Action onClosed)
	{
		SpecialOffer offer = ActiveOffers().LastOrDefault(o => o.Type == OfferType.CAREER);
		if (offer == null || !specialOffersManager.HasPendingCareerOffer())
		{
			return false;
		}
		specialOffersManager.CareerOfferShown(offer);
		OpenCurrencyShop(onClosed);
		return true;
	}

	/// <summary>
	/// An in-app offer is shown in the currency shop, whose packs carry its bonus.
	/// </summary>
	public bool ShowPremiumOfferPopup(Action onClosed)
	{
		SpecialOffer offer = NextOffer(o => o.InAppPurchaseOffer != null && o.Type != OfferType.CAREER);
		if (offer == null)
		{
			return false;
		}
		OpenCurrencyShop(onClosed);
		return true;
	}

	/// <summary>
	/// A blueprint offer asks whether to buy the blueprint at its price.
	/// </summary>
	public bool ShowBlueprintOfferPopup(Action onClosed)
	{
		SpecialOffer offer = NextOffer(o => o.BlueprintOffer != null);
		if (offer == null)
		{
			return false;
		}
		Price price = offer.BlueprintOffer.FullPrice;
		UIRootManager.Confirm(Localization.Get("labelBlueprintOffer").Replace("{0}", offer.BlueprintOffer.DiscountInPercent.ToString()), "labelBuy", () =>
		{
			if (settings.Profile.Funds < price.Amount || settings.Profile.PremiumFunds < price.PremiumAmount)
			{
				UIRootManager.OpenView("View-NotEnoughPremium", null, null, vm => onClosed.Fire());
				return;
			}
			marketManager.PurchaseBlueprintOffer(settings.Profile, offer, onClosed, e => onClosed.Fire());
		}, "cancel", () => onClosed.Fire());
		return true;
	}

	private void OpenCurrencyShop(Action onClosed)
	{
		UIRootManager.OpenView("View-BuyCurrency", null, null, vm => onClosed.Fire());
	}

	/// <summary>
	/// The first running offer of the kind not shown yet this session; it counts as shown from here.
	/// </summary>
	private SpecialOffer NextOffer(Func<SpecialOffer, bool> kind)
	{
		SpecialOffer offer = ActiveOffers().FirstOrDefault(o => kind(o) && !shownOffers.Contains(o.Id));
		if (offer != null)
		{
			shownOffers.Add(offer.Id);
		}
		return offer;
	}

	/// <summary>
	/// Offers whose time has come and not run out; one expiring now has run out.
	/// </summary>
	private IEnumerable<SpecialOffer> ActiveOffers()
	{
		if (settings.Profile == null || settings.Profile.SpecialOffers == null)
		{
			return Enumerable.Empty<SpecialOffer>();
		}
		int now = settings.CurrentServerTimestamp;
		return settings.Profile.SpecialOffers.Where(o => o.ActivationTime <= now && now < o.ExpirationTime);
	}
}
