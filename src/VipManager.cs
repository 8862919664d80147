using System;
using System.Collections.Generic;
using System.Linq;
using EVTELIX;
using EVTELIX.Network;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// The VIP program: levels reached by VIP points, each with its bonuses and VIP-only products, and
/// the VIP status, bought for a time with real money or with gold. Bonuses and VIP-only products
/// count only while the status is active.
/// </summary>
public class VipManager
{
	[Inject]
	private Settings settings;

	[Inject]
	private Client client;

	[Inject]
	private UIManager uiManager;

	[Inject]
	private TickersManager tickersManager;

	/// <summary>
	/// The end of the status last announced, so each activation is announced once.
	/// </summary>
	private int announcedStatusEnd;

	public bool IsVipConfigActive()
	{
		return settings.VipConfig != null && settings.VipConfig.Levels != null && settings.VipConfig.Levels.Count > 0;
	}

	/// <summary>
	/// Seconds the bought status still runs: zero or below when it has run out or was never bought.
	/// </summary>
	public int GetVipStatusActiveTimeLeftInSeconds()
	{
		Vip vip = settings.Profile.Vip;
		if (vip == null || vip.Status == null || vip.Status.ActiveInterval == null)
		{
			return 0;
		}
		return vip.Status.ActiveInterval.Ends - settings.CurrentServerTimestamp;
	}

	public bool IsVipStatusActive()
	{
		return IsVipConfigActive() && GetVipStatusActiveTimeLeftInSeconds() > 0;
	}

	/// <summary>
	/// VIP status can be bought for gold when the config lists packages for it.
	/// </summary>
	public bool IsVipStatusPurchaseActive()
	{
		return IsVipConfigActive() && settings.VipConfig.VipStatusPurchase != null
			&& settings.VipConfig.VipStatusPurchase.Purchases != null && settings.VipConfig.VipStatusPurchase.Purchases.Count > 0;
	}

	/// <summary>
	/// VIP time is on sale when the store lists a VIP status product or gold packages exist.
	/// </summary>
	public bool IsVipStatusPurchaseAvailable(List<InAppPurchaseManager.InAppProductInfo> products)
	{
		return IsVipConfigActive() && ((products != null && products.Any(p => p.Product != null && p.Product.SubscriptionType == SubscriptionType.VIP_STATUS && p.Product.__isset.subscriptionType))
			|| IsVipStatusPurchaseActive());
	}

	public int GetVipStatusPurchasePrice(VipStatusPurchase vipStatusPurchase)
	{
		return vipStatusPurchase.Gold;
	}

	/// <summary>
	/// Pays the package's gold for its days of status; without enough gold the premium shop offer
	/// opens instead and onSuccess does not run.
	/// </summary>
	public void PurchaseVipStatusForGold(VipStatusPurchase vipStatusPurchase, Action onSuccess)
	{
		if (settings.Profile.PremiumFunds < GetVipStatusPurchasePrice(vipStatusPurchase))
		{
			uiManager.Open<NotEnoughPremiumController>();
			return;
		}
		var request = new PurchaseVipStatusRequest { VipStatusPurchase = vipStatusPurchase };
		client.Send<PurchaseVipStatusRequest, PurchaseVipStatusResponse>(Operation.PURCHASE_VIP_STATUS, request, response => onSuccess.Fire());
	}

	/// <summary>
	/// Announces a status that is active and was not announced yet.
	/// </summary>
	public void ShowVipStatusActivatedPopupIfNeeded()
	{
		if (!IsVipStatusActive() || settings.Profile.Vip.Status.ActiveInterval.Ends == announcedStatusEnd)
		{
			return;
		}
		announcedStatusEnd = settings.Profile.Vip.Status.ActiveInterval.Ends;
		tickersManager.ShowMessage("labelBannerVipActive");
	}

	/// <summary>
	/// A VIP-only product opens at the level that lists it, for every level above too.
	/// </summary>
	public bool IsProductAvailable(PurchaseProduct product)
	{
		return ReachedLevels().Any(level => level.ProductIds != null && level.ProductIds.Contains(product.Id));
	}

	/// <summary>
	/// The gold or cash the active status adds to the product's base amount, rounded up.
	/// </summary>
	public int GetInAppBonus(PurchaseProduct product)
	{
		return GetBonus(product, VipBonusType.IN_APP_AMOUNT, product.BaseAmount);
	}

	/// <summary>
	/// The product's VIP points with the bonus of the active status.
	/// </summary>
	public int GetVipPoints(InAppPurchaseManager.InAppProductInfo product)
	{
		if (product == null || product.Product == null)
		{
			return 0;
		}
		return product.Product.VipPoints + GetBonus(product.Product, VipBonusType.IN_APP_VIP_POINTS, product.Product.VipPoints);
	}

	/// <summary>
	/// The bonuses of the player's current level, in percent of the amount, rounded up: 10 percent
	/// of 25 gives 3.
	/// </summary>
	private int GetBonus(PurchaseProduct product, VipBonusType type, int amount)
	{
		if (!IsVipStatusActive())
		{
			return 0;
		}
		VipLevel level = ReachedLevels().LastOrDefault();
		if (level == null || level.Bonuses == null)
		{
			return 0;
		}
		int percent = level.Bonuses.Where(b => b.Type == type && b.ProductIds != null && b.ProductIds.Contains(product.Id)).Sum(b => b.Percent);
		return (int)Math.Ceiling(amount * percent / 100d);
	}

	/// <summary>
	/// Levels 1 to the player's level, lowest first; level n is the n-th of the config.
	/// </summary>
	private IEnumerable<VipLevel> ReachedLevels()
	{
		Vip vip = settings.Profile.Vip;
		if (!IsVipConfigActive() || vip == null)
		{
			return Enumerable.Empty<VipLevel>();
		}
		return settings.VipConfig.Levels.Take(vip.Level);
	}
}
