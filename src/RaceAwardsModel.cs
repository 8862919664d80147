using System.Collections.Generic;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// What winning a race brings, as the reward views show it: credits, team points, consumables (by
/// kind, with their amounts), a blueprint and customization coupons.
/// </summary>
public class RaceAwardsModel
{
	public int RacePrize { get; set; }

	public bool HaveTeamPointsPrize { get; set; }

	public int TeamPointsPrize { get; set; }

	public Dictionary<Consumable, int> RewardConsumables { get; set; }

	public bool HaveBlueprintPrize { get; set; }

	public int CustomizationCouponsPrize { get; set; }
}
