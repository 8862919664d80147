/*
 * Flattens server prize and disassembly responses into lists of TBase display items, then wraps
 * them as RewardPrize entries. ExtractPrizes walks the set fields of a Prize in a fixed order. It
 * appends wrapper objects for currencies and copies or groups collections as ExtractPrizeConfig
 * directs. The ToRewardPrizes overloads build on ExtractPrizes or on inventory items. Private
 * helpers copy lists, wrap random cars, sum consumables and group items by enum type.
 * ToRewardPrize reads the profile's pending inventory from the resolved Settings, so that
 * dependency must be registered before it is called.
 */
using System.Collections.Generic;
using System.Linq;
using Thrift.Protocol;

public static class PrizeExtention {

	#region Utils

	/// <summary>
	/// Grouping switches for each category: a set nullable flag overrides DefaultShouldGroup, and
	/// an unset one falls back to it. IncludeVip alone gates VIP points.
	/// </summary>
	public class ExtractPrizeConfig {
		public bool DefaultShouldGroup;
		public bool IncludeVip = false;
		public bool? ShouldGroupConsumables;
		public bool? ShouldGroupWildCards;
		public bool? ShouldGroupPrizeBoxes;
	}

	/// <summary>
	/// Output order is real prize, funds, premium funds, season points, VIP points, improvers,
	/// blueprints, boosters, coupons, cars, prize boxes, consumables, wild cards. A null config
	/// means no VIP points and no grouping.
	/// </summary>
	public static List<TBase> ExtractPrizes(this EVTELIX.Network.Thrift.Model.Prize collectedPrize,
	                                        ExtractPrizeConfig config = null) {
		var prizes = new List<TBase>();

		if (collectedPrize.__isset.realPrize) {
			prizes.Add(new EVTELIX.PrizeViewWrappers.PrizeReal());
		}

		if (collectedPrize.__isset.funds) {
			prizes.Add(new EVTELIX.PrizeViewWrappers.PrizeFunds { amount = collectedPrize.Funds });
		}

		if (collectedPrize.__isset.premiumFunds) {
			prizes.Add(new EVTELIX.PrizeViewWrappers.PrizePremiumFunds { amount = collectedPrize.PremiumFunds });
		}

		if (collectedPrize.__isset.seasonPoints) {
			prizes.Add(new EVTELIX.PrizeViewWrappers.SeasonPoint { amount = collectedPrize.SeasonPoints });
		}

		if (config != null && config.IncludeVip) {
			if (collectedPrize.__isset.vipPoints) {
				prizes.Add(new EVTELIX.PrizeViewWrappers.PrizeVipPoints { amount = collectedPrize.VipPoints });
			}
		}

		if (collectedPrize.__isset.blueprintImprovers) {
			CopyPrizes(collectedPrize.BlueprintImprovers, prizes);
		}

		if (collectedPrize.__isset.blueprints) {
			CopyPrizes(collectedPrize.Blueprints, prizes);
		}

		if (collectedPrize.__isset.carBoosters) {
			CopyPrizes(collectedPrize.CarBoosters, prizes);
		}

		if (collectedPrize.__isset.coupons) {
			CopyPrizes(collectedPrize.Coupons, prizes);
		}

		if (collectedPrize.__isset.prizeCars) {
			// A random-car prize collapses every car into one PrizeRandomCar that lists the
			// possible cars, instead of showing each car as won.
			if (collectedPrize.RandomCar) {
				prizes.Add(ConvertToRandomCar(collectedPrize.PrizeCars));
			} else {
				CopyPrizes(collectedPrize.PrizeCars, prizes);
			}
		}

		if (collectedPrize.__isset.prizeBoxes) {
			// This test and the one below are exact complements whenever config is non-null, so
			// each box list is either grouped or copied, never both. Example: DefaultShouldGroup
			// true and ShouldGroupPrizeBoxes null groups the boxes; ShouldGroupPrizeBoxes false
			// copies them whatever the default is.
			if (config != null) {
				if ((config.ShouldGroupPrizeBoxes.HasValue && config.ShouldGroupPrizeBoxes.Value)
				    || (config.DefaultShouldGroup && !config.ShouldGroupPrizeBoxes.HasValue)) {
					prizes.AddRange(ConvertToGroupsByType(collectedPrize.PrizeBoxes));
				}
			}

			if (config == null || (config.ShouldGroupPrizeBoxes.HasValue && !config.ShouldGroupPrizeBoxes.Value)
			    || (!config.DefaultShouldGroup && !config.ShouldGroupPrizeBoxes.HasValue)) {
				CopyPrizes(collectedPrize.PrizeBoxes, prizes);
			}
		}

		if (collectedPrize.__isset.consumables) {
			if (config != null) {
				if ((config.ShouldGroupConsumables.HasValue && config.ShouldGroupConsumables.Value)
				    || (config.DefaultShouldGroup && !config.ShouldGroupConsumables.HasValue)) {
					// Grouping yields one PrizeConsumable whose Amount is the sum and whose
					// Consumable is taken from the first entry.
					prizes.Add(ConvertToGroup(collectedPrize.Consumables));
				}
			}

			if (config == null || (config.ShouldGroupConsumables.HasValue && !config.ShouldGroupConsumables.Value)
			    || (!config.DefaultShouldGroup && !config.ShouldGroupConsumables.HasValue)) {
				CopyPrizes(collectedPrize.Consumables, prizes);
			}
		}

		if (collectedPrize.__isset.wildCards) {
			if (config != null) {
				if ((config.ShouldGroupWildCards.HasValue && config.ShouldGroupWildCards.Value)
				    || (config.DefaultShouldGroup && !config.ShouldGroupWildCards.HasValue)) {
					prizes.AddRange(ConvertToGroupsByType(collectedPrize.WildCards));
				}
			}

			if (config == null || (config.ShouldGroupWildCards.HasValue && !config.ShouldGroupWildCards.Value)
			    || (!config.DefaultShouldGroup && !config.ShouldGroupWildCards.HasValue)) {
				CopyPrizes(collectedPrize.WildCards, prizes);
			}
		}

		return prizes;
	}

	/// <summary>
	/// Inventory items come first, then pending ones, each mapped through ToRewardPrize, which
	/// yields null for an item with none of its recognised fields set.
	/// </summary>
	public static List<RewardPrize> ToRewardPrizes(
		this EVTELIX.Network.Thrift.Model.CrewMechanicCarDisassembleResponse response){
		var list = new List<RewardPrize>();
		if (response.__isset.inventoryItems) {
			for (int i = 0; i < response.InventoryItems.Count; i++)
			{
				list.Add(ToRewardPrize(response.InventoryItems[i]));
			}
		}

		if (response.__isset.pendingInventoryItems) {
			for (int i = 0; i < response.PendingInventoryItems.Count; i++)
			{
				list.Add(ToRewardPrize(response.PendingInventoryItems[i]));
			}
		}

		if (response.__isset.consumables) {
			var consumables = Convert(response.Consumables);
			// The null check is needed because Convert returns null for an empty dictionary.
			for (int i = 0; consumables != null && i < consumables.Count; i++)
			{
				// Each consumable gets a synthetic InventoryItem with Amount 1 and is marked not
				// pending.
				list.Add(new RewardPrize(consumables[i], new EVTELIX.Network.Thrift.Model.InventoryItem()
				{
					Consumable = ((EVTELIX.Network.Thrift.Model.PrizeConsumable) consumables[i]).Consumable,
					Amount = 1
				}, false));
			}
		}
		return list;
	}

	/// <summary>
	/// Each extracted prize is wrapped with no inventory item and as not pending.
	/// </summary>
	public static List<RewardPrize> ToRewardPrizes(this EVTELIX.Network.Thrift.Model.Prize prize,
	                                               ExtractPrizeConfig config = null) {
		List<RewardPrize> list = new List<RewardPrize>();

		foreach (var item in prize.ExtractPrizes(config))
		{
			list.Add(new RewardPrize(item, null, false));
		}

		return list;
	}

	/// <summary>
	/// A null result gives an empty list. Collected prizes use the default config, so nothing is
	/// grouped and VIP points are left out.
	/// </summary>
	public static List<RewardPrize> ToRewardPrizes(this EVTELIX.Network.Thrift.Model.PrizeAwardResult awardResult) {
		List<RewardPrize> list = new List<RewardPrize>();
		if (awardResult != null && awardResult.__isset.collectedPrize){
			foreach (var item in ExtractPrizes(awardResult.CollectedPrize))
			{
				list.Add(new RewardPrize(item, null, false));
			}
		}

		// Folding the null check into the count keeps the loop below from dereferencing a null
		// result.
		int pendingCount = awardResult != null && awardResult.__isset.pendingInventoryItems
							   ? awardResult.PendingInventoryItems.Count
			: 0;
		if (pendingCount > 0) {
            foreach (EVTELIX.Network.Thrift.Model.InventoryItem inventoryItem in awardResult.PendingInventoryItems)
            {
                TBase item = null;
				// Only blueprints, redrawers or upgraders, and wild cards are shown; any other
				// pending item is skipped. Shown items are flagged as pending.
				if (inventoryItem.IsBlueprint())
				{
					item = inventoryItem.UpgradeBlueprint;
				} else if (inventoryItem.IsRedrawer() || inventoryItem.IsUpgrader())
				{
					item = inventoryItem.UpgradeBlueprintImprover;
				} else if (inventoryItem.IsWildCard())
				{
					item = inventoryItem.WildCard;
				}

				if (item != null)
				{
					list.Add(new RewardPrize(item, inventoryItem, true));
				}
            }
		}
		return list;
	}

	/// <summary>
	/// Fields are checked in order (blueprint, improver, booster, consumable, wild card), and the
	/// first one set wins. Boosters and consumables are rewrapped with the item's Amount. Pending
	/// status comes from a Contains check on the profile's pending list.
	/// </summary>
	public static RewardPrize ToRewardPrize(this EVTELIX.Network.Thrift.Model.InventoryItem item)
	{
		bool isPending = DependencyInjector.Resolve<EVTELIX.Settings>().Profile.PendingInventoryItems.Contains(item);
		if (item.__isset.upgradeBlueprint)
		{
			return new RewardPrize(item.UpgradeBlueprint, item, isPending);
		} else if (item.__isset.upgradeBlueprintImprover)
		{
			return new RewardPrize(item.UpgradeBlueprintImprover, item, isPending);
		} else if (item.__isset.carBooster)
		{
			return new RewardPrize(new EVTELIX.Network.Thrift.Model.PrizeCarBooster()
				   {
					   CarBooster = item.CarBooster,
					   Amount = item.Amount
				   }, item, isPending);
		} else if (item.__isset.consumable)
		{
			return new RewardPrize(new EVTELIX.Network.Thrift.Model.PrizeConsumable()
                                       {
                                           Consumable = item.Consumable,
                                           Amount = item.Amount
                                       }, item, isPending);
		} else if (item.__isset.wildCard)
		{
			return new RewardPrize(item.WildCard, item, isPending);
		}

		return null;
	}

	/// <summary>
	/// Builds a disassembly preview. Plus points are wrapped in a new blueprint, and consumables
	/// are grouped or listed one per entry.
	/// </summary>
	public static List<TBase> ExtractPrizes(
		this EVTELIX.Network.Thrift.Model.CrewMechanicQueryCarDisassembleResponse response,
		bool shouldGroupItems = false) {
		var prizes = new List<TBase>();

		if (response.__isset.disassembleBlueprintPlusPoints) {
			prizes.Add(new EVTELIX.Network.Thrift.Model.UpgradeBlueprint {
				PlusPoints = response.DisassembleBlueprintPlusPoints
			});
		}

		// The count check keeps Convert's null result for an empty dictionary out of AddRange.
		if (response.__isset.disassembleConsumables && response.DisassembleConsumablesCount > 0) {
			if (shouldGroupItems) {
				prizes.Add(ConvertToGroup(response.DisassembleConsumables));
			} else {
				prizes.AddRange(Convert(response.DisassembleConsumables));
			}
		}

		// Funds are appended unconditionally, even when the field is unset.
		prizes.Add(new EVTELIX.PrizeViewWrappers.PrizeFunds {
			amount = response.DisassembleFunds
		});

		return prizes;
	}

	/// <summary>
	/// Returns the Amount of a booster or consumable prize, or -1 as a sentinel for any other prize
	/// type.
	/// </summary>
	public static int GetBoostersOrConsumablesAmount(this RewardPrize prize)
	{
		if (prize.PrizeItem is EVTELIX.Network.Thrift.Model.PrizeCarBooster)
		{
			return (prize.PrizeItem as EVTELIX.Network.Thrift.Model.PrizeCarBooster).Amount;
		}
		if (prize.PrizeItem is EVTELIX.Network.Thrift.Model.PrizeConsumable)
		{
			return (prize.PrizeItem as EVTELIX.Network.Thrift.Model.PrizeConsumable).Amount;
		}

		return -1;
	}

	#endregion

	#region Private

	/// <summary>
	/// Appends the same object references in their original order; nothing is cloned.
	/// </summary>
	private static void CopyPrizes<T>(
		List<T> collectedPrizes,
		List<TBase> prizesForShow) where T: TBase {
		for (int i = 0; i < collectedPrizes.Count; i++) {
			prizesForShow.Add(collectedPrizes[i]);
		}
	}

	private static EVTELIX.PrizeViewWrappers.PrizeRandomCar ConvertToRandomCar(
		List<EVTELIX.Network.Thrift.Model.PrizeCar> cars) {
		var result = new EVTELIX.PrizeViewWrappers.PrizeRandomCar {
			possibleCars = new List<EVTELIX.Network.Thrift.Model.PrizeCar>()
		};

		foreach (EVTELIX.Network.Thrift.Model.PrizeCar car in cars) {
			result.possibleCars.Add(car);
		}

		return result;
	}

	/// <summary>
	/// Example: amounts 2 and 3 give one item with Amount 5 and isGrouped true, while a single
	/// entry gives isGrouped false.
	/// </summary>
	private static TBase ConvertToGroup(
		List<EVTELIX.Network.Thrift.Model.PrizeConsumable> consumables) {
		int totalAmount = 0;
		foreach (EVTELIX.Network.Thrift.Model.PrizeConsumable prize in consumables) {
			totalAmount += prize.Amount;
		}

		var group = new EVTELIX.Network.Thrift.Model.PrizeConsumable {
			Amount = totalAmount,
			Consumable = consumables[0].Consumable,
			isGrouped = consumables.Count > 1,
		};

		return group;
	}

	/// <summary>
	/// Types are visited in enum declaration order. The first box of each type in the input list is
	/// mutated so that its amount holds the count of boxes of that type, not a sum. Example: three
	/// boxes of one type return that type's first box with amount 3.
	/// </summary>
	private static List<TBase> ConvertToGroupsByType(
		List<EVTELIX.Network.Thrift.Model.PrizePrizeBox> prizeBoxes) {
		var result = new List<TBase>();

		foreach (EVTELIX.Network.Thrift.Model.PrizeBoxType prizeBoxType in System.Enum.GetValues(
			typeof(EVTELIX.Network.Thrift.Model.PrizeBoxType))) {
			var boxesByType = prizeBoxes.Where(s => s.Type == prizeBoxType).ToArray();
			if (boxesByType.Length == 0) {
				continue;
			}

			boxesByType[0].amount = boxesByType.Length;
			result.Add(boxesByType[0]);
		}

		return result;
	}

	/// <summary>
	/// Unlike the prize-box overload, this one creates a new WildCard for each type, with amount
	/// set to the count, and leaves the input cards untouched.
	/// </summary>
	private static List<TBase> ConvertToGroupsByType(
		List<EVTELIX.Network.Thrift.Model.WildCard> wildCards) {
		var result = new List<TBase>();

		foreach (EVTELIX.Network.Thrift.Model.WildCardType wildCardType in System.Enum.GetValues(
			typeof(EVTELIX.Network.Thrift.Model.WildCardType))) {
			var wildCardsByType = wildCards.Where(s => s.Type == wildCardType).ToArray();
			if (wildCardsByType.Length == 0) {
				continue;
			}

			var wildCard = new EVTELIX.Network.Thrift.Model.WildCard {
				amount = wildCardsByType.Length,
				Type = wildCardsByType[0].Type
			};

			result.Add(wildCard);
		}

		return result;
	}

	/// <summary>
	/// Returns null for an empty dictionary. Otherwise the Consumable is the first key in
	/// enumeration order. Example: {X:2, Y:1} gives Amount 3 and isGrouped true.
	/// </summary>
	private static TBase ConvertToGroup(
		System.Collections.Generic.Dictionary<EVTELIX.Network.Thrift.Model.Consumable, int>
			consumables) {
		if (consumables.Count == 0) {
			return null;
		}

		int totalAmount = 0;
		foreach (var consumable in consumables) {
			totalAmount += consumable.Value;
		}

		var group = new EVTELIX.Network.Thrift.Model.PrizeConsumable {
			Consumable = consumables.Keys.ElementAt(0),
			isGrouped = consumables.Count > 1,
			Amount = totalAmount
		};

		return group;
	}

	/// <summary>
	/// Returns null rather than an empty list when there are no entries. Otherwise it returns one
	/// ungrouped PrizeConsumable per dictionary entry.
	/// </summary>
	private static List<TBase> Convert(
		System.Collections.Generic.Dictionary<EVTELIX.Network.Thrift.Model.Consumable, int> consumables){
		List<TBase> list = new List<TBase>();
		if (consumables.Count == 0)
		{
			return null;
		}
		foreach (var consumable in consumables)
		{
			list.Add(new EVTELIX.Network.Thrift.Model.PrizeConsumable()
					 {
						 Consumable = consumable.Key,
						 Amount = consumable.Value,
						 isGrouped = false
					 });
		}
		return list;
	}

	#endregion
}
