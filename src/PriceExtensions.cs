using System.Collections.Generic;
using System.Linq;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// What a price asks of a profile: cash (Amount), gold (PremiumAmount) and consumable kits.
/// </summary>
public static class PriceExtensions
{
	public static bool HaveConsumables(this Price price)
	{
		return price.Consumables != null && price.Consumables.Any(c => c.Value > 0);
	}

	public static bool IsZero(this Price price)
	{
		return price.Amount == 0 && price.PremiumAmount == 0 && !price.HaveConsumables();
	}

	public static bool IsEnoughFunds(this Price price, EVTELIX.Profile profile)
	{
		return profile.Funds >= price.Amount;
	}

	public static bool IsEnoughPremiumFunds(this Price price, EVTELIX.Profile profile)
	{
		return profile.PremiumFunds >= price.PremiumAmount;
	}

	public static bool IsEnoughConsumables(this Price price, EVTELIX.Profile profile)
	{
		return price.Consumables == null || price.Consumables.All(c => profile.GetConsumable(c.Key) >= c.Value);
	}

	/// <summary>
	/// True when the profile can pay the whole price: cash, gold and kits.
	/// </summary>
	public static bool IsEnough(this Price price, EVTELIX.Profile profile)
	{
		return price.IsEnoughFunds(profile) && price.IsEnoughPremiumFunds(profile) && price.IsEnoughConsumables(profile);
	}

	/// <summary>
	/// When the profile lacks cash for the price, turns the missing cash into gold at the rate the
	/// car is sold at (its gold price for its cash price), so that the price asks only for the cash
	/// the profile has and the gold for the rest. A car priced in one currency only leaves the price
	/// as it is. Changes the price in place and returns the part turned into gold: the missing cash
	/// (Amount) and the gold that pays for it (PremiumAmount); zero when nothing was turned.
	/// </summary>
	public static Price SubtractMissingToPremiumIfRequired(this Price price, EVTELIX.Settings settings, EVTELIX.Profile profile, EVTELIX.Cars.Car car)
	{
		var turned = new Price();
		int missing = price.Amount - profile.Funds;
		Price carPrice = car != null ? car.PurchasePrice : null;
		if (missing <= 0 || carPrice == null || carPrice.Amount <= 0 || carPrice.PremiumAmount <= 0)
			return turned;
		turned.Amount = missing;
		turned.PremiumAmount = (int)System.Math.Ceiling((double)missing * carPrice.PremiumAmount / carPrice.Amount);
		price.Amount -= turned.Amount;
		price.PremiumAmount += turned.PremiumAmount;
		return turned;
	}

	/// <summary>
	/// Adds each part of the other price into this one (cash, gold, kits, coupons); a null other
	/// adds nothing.
	/// </summary>
	public static void Add(this Price price, Price other)
	{
		if (other == null)
			return;
		price.Amount += other.Amount;
		price.PremiumAmount += other.PremiumAmount;
		if (other.Consumables != null)
			price.Consumables = Sum(price.Consumables, other.Consumables);
		if (other.Coupons != null)
			price.Coupons = Sum(price.Coupons, other.Coupons);
	}

	private static Dictionary<T, int> Sum<T>(Dictionary<T, int> parts, Dictionary<T, int> more)
	{
		var sum = parts != null ? new Dictionary<T, int>(parts) : new Dictionary<T, int>();
		foreach (var part in more)
		{
			int count;
			sum.TryGetValue(part.Key, out count);
			sum[part.Key] = count + part.Value;
		}
		return sum;
	}

	/// <summary>
	/// A copy to change (discounts, subtractions) without touching the price list's entry.
	/// </summary>
	public static Price Clone(this Price price)
	{
		var copy = new Price { Amount = price.Amount, PremiumAmount = price.PremiumAmount };
		if (price.Consumables != null)
			copy.Consumables = new Dictionary<Consumable, int>(price.Consumables);
		if (price.Coupons != null)
			copy.Coupons = new Dictionary<Coupon, int>(price.Coupons);
		return copy;
	}
}
