using System;
using System.Collections.Generic;
using System.Linq;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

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

	[Inject]
	private UIManager uiManager;

	[Inject]
	private ApplicationEventDispatcher appEventDispatcher;

	private readonly HashSet<int> shownOffers = new HashSet<int>();

	/// <summary>
	/// The final standings of the last short-term leaderboard event, as the last events sync
	/// brought them.
	/// </summary>
	private ShortTermLeaderboardStats shortTermFinalStats;

	private void PostConstruct()
	{
		appEventDispatcher.OnGameEventsSync += (playerCar, syncDetails) =>
		{
			if (syncDetails != null && syncDetails.__isset.shortTermLeaderboardFinalStats)
			{
				shortTermFinalStats = syncDetails.ShortTermLeaderboardFinalStats;
			}
		};
	}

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

	/// <summary>
	/// A car offer presents its discounted cars.
	/// </summary>
	public bool ShowNewCarsPopup(Action onClosed)
	{
		SpecialOffer offer = NextOffer(o => o.Type == OfferType.CAR && o.CarOffer != null && o.CarOffer.Entries != null && o.CarOffer.Entries.Count > 0);
		if (offer == null)
		{
			return false;
		}
		string cars = string.Join(", ", offer.CarOffer.Entries.Select(entry => settings.Cars[entry.CarId]).Where(car => car != null).Select(car => car.Name).ToArray());
		UIRootManager.Alert(Localization.Get("labelNewCars") + "\n" + cars, null, onClosed);
		return true;
	}

	/// <summary>
	/// The Christmas event of the current car is introduced once.
	/// </summary>
	public bool ShowXmasIntroPopup(Action onClosed)
	{
		GameEvent gameEvent = FirstTime(EventType.XMAS, "XmasIntro_", e => true);
		if (gameEvent == null)
		{
			return false;
		}
		uiManager.Open<XmasEventIntroScreen>().OnClosed += onClosed;
		return true;
	}

	/// <summary>
	/// The car introduction event of the current car is introduced once, then its prizes once, and
	/// its result once it is completed.
	/// </summary>
	public bool ShowCarIntroGameEventPopup(Action onClosed)
	{
		return Present(FirstTime(EventType.CAR_INTRODUCTION, "CarIntroEvent_", e => true), e => e.Description, onClosed);
	}

	public bool ShowCarIntroTopPrizes(Action onClosed)
	{
		return Present(FirstTime(EventType.CAR_INTRODUCTION, "CarIntroTopPrizes_", e => PlayerPrefs.HasKey("CarIntroEvent_" + e.Id) && e.StagePrizes != null && e.StagePrizes.Count > 0), e => Localization.Get("labelCarIntroClaimRew"), onClosed);
	}

	public bool ShowCarIntroResult(Action onClosed)
	{
		return Present(FirstTime(EventType.CAR_INTRODUCTION, "CarIntroResult_", e => e.IsCompleted()), e => e.Name, onClosed);
	}

	/// <summary>
	/// The short-term leaderboard event of the current car is presented once.
	/// </summary>
	public bool ShowShortTermPresentationPopup(Action onClosed)
	{
		return Present(FirstTime(EventType.SHORT_TERM_LEADERBOARD, "ShortTermPresentation_", e => true), e => e.Description, onClosed);
	}

	/// <summary>
	/// Final standings that put the player in the top show his prize once; the others are a ticker
	/// (TickersManager).
	/// </summary>
	public bool ShowShortTermLeaderboardFinalStats(Action onClosed)
	{
		ShortTermLeaderboardStats stats = shortTermFinalStats;
		if (stats == null || !stats.IsInTop() || settings.Profile.CrossSessionData.ShortTermFinalStatsShownEventId == stats.EventId)
		{
			return false;
		}
		shortTermFinalStats = null;
		ShortTermLeaderboardPrizesController screen = uiManager.Open<ShortTermLeaderboardPrizesController>();
		screen.InitFinal(stats);
		screen.OnClosed += onClosed;
		return true;
	}

	/// <summary>
	/// The current car's event of the type when it meets the condition and this device has not
	/// shown it under the key yet; it counts as shown from here.
	/// </summary>
	private GameEvent FirstTime(EventType type, string shownKey, Func<GameEvent, bool> condition)
	{
		var playerCar = settings.Profile.PlayerCars.CurrentCar;
		GameEvent gameEvent = playerCar == null || playerCar.Events == null ? null : playerCar.Events.GetEvent(type);
		if (gameEvent == null || PlayerPrefs.HasKey(shownKey + gameEvent.Id) || !condition(gameEvent))
		{
			return null;
		}
		PlayerPrefs.SetString(shownKey + gameEvent.Id, "yes");
		PlayerPrefs.Save();
		return gameEvent;
	}

	private bool Present(GameEvent gameEvent, Func<GameEvent, string> text, Action onClosed)
	{
		if (gameEvent == null)
		{
			return false;
		}
		UIRootManager.Alert(text(gameEvent), null, onClosed);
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
