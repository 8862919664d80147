/*
 * Splits one Prize into several single-category Prizes, and merges Prizes back into one. ToList
 * checks each category's isset flag and emits groups: improvers, wild cards and prize boxes by
 * enum type, blueprints by plus points, boosters and cars one per entry, consumables and coupons
 * whole, and funds only when positive. UniteToPrize goes the other way, summing numeric fields and
 * concatenating lists through Join. Amount, season points and VIP points are summed by
 * UniteToPrize, but ToList emits no Prize for them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EVTELIX.Network.Thrift.Model;

public static class PrizeExtension
{
    public static List<Prize> ToList(this Prize prize)
    {
        // Categories are appended in a fixed order, so a category's position in the result does
        // not depend on its order in the source.
        List<Prize> prizes = new List<Prize>();
        if (prize.__isset.blueprintImprovers)
        {
            // Groups follow the order Enum.GetValues returns. An improver whose Type is not a
            // defined enum value matches no group and is left out.
            foreach (UpgradeBlueprintImproverType type in Enum.GetValues(typeof(UpgradeBlueprintImproverType)))
            {
                List<UpgradeBlueprintImprover> list = prize.BlueprintImprovers.Where(x => x.Type == type).ToList();
                if (list.Count > 0)
                {
                    Prize item = new Prize();
                    item.BlueprintImprovers = list;
                    prizes.Add(item);
                }
            }
        }
        if (prize.__isset.blueprints)
        {
            // Max throws on an empty list, so the blueprints flag must not be set with no
            // blueprints.
            int plusPointMax = prize.Blueprints.Max(x => x.PlusPoints);
            // Blueprints are grouped by plus points, from 0 up to the maximum. For plus points 0,
            // 2 and 2 this gives two Prizes, [0] and [2, 2], and nothing for 1. Negative plus
            // points never match.
            for (int i = 0; i <= plusPointMax; i++)
            {
                List<UpgradeBlueprint> list = prize.Blueprints.Where(x => x.PlusPoints == i).ToList();
                if (list.Count > 0)
                {
                    Prize item = new Prize();
                    item.Blueprints = list;
                    prizes.Add(item);
                }
            }
        }
        if (prize.__isset.carBoosters)
        {
            // Each booster gets its own Prize, in source order.
            for (int i = 0; i < prize.CarBoosters.Count; i++)
            {
                Prize item = new Prize();
                List<PrizeCarBooster> boosterList = new List<PrizeCarBooster>();
                boosterList.Add(prize.CarBoosters[i]);
                item.CarBoosters = boosterList;
                prizes.Add(item);
            }
        }
        if (prize.__isset.consumables)
        {
            Prize item = new Prize();
            item.Consumables = prize.Consumables;
            prizes.Add(item);
        }
        if (prize.__isset.coupons)
        {
            Prize item = new Prize();
            item.Coupons = prize.Coupons;
            prizes.Add(item);
        }
        if (prize.__isset.wildCards)
        {
            foreach (WildCardType type in Enum.GetValues(typeof(WildCardType)))
            {
                List<WildCard> list = prize.WildCards.Where(x => x.Type == type).ToList();
                if (list.Count > 0)
                {
                    Prize item = new Prize();
                    item.WildCards = list;
                    prizes.Add(item);
                }
            }
        }
        if (prize.__isset.funds)
        {
            // Zero or negative funds yield no Prize even when the flag is set.
            if (prize.Funds > 0)
            {
                Prize item = new Prize();
                item.Funds = prize.Funds;
                prizes.Add(item);
            }
        }
        if (prize.__isset.prizeBoxes)
        {
            foreach (PrizeBoxType type in Enum.GetValues(typeof(PrizeBoxType)))
            {
                List<PrizePrizeBox> list = prize.PrizeBoxes.Where(x => x.Type == type).ToList();
                if (list.Count > 0)
                {
                    Prize item = new Prize();
                    item.PrizeBoxes = list;
                    prizes.Add(item);
                }
            }
        }
        if (prize.__isset.premiumFunds)
        {
            if (prize.PremiumFunds > 0)
            {
                Prize item = new Prize();
                item.PremiumFunds = prize.PremiumFunds;
                prizes.Add(item);
            }
        }
        // A set, true random car takes precedence. It yields one Prize that carries the flag and
        // the whole car list, and the cars are not split. A set but false flag falls through to
        // the per-car branch.
        if (prize.__isset.randomCar && prize.RandomCar)
        {
            Prize item = new Prize();
            item.RandomCar = prize.RandomCar;
            item.PrizeCars = prize.PrizeCars;
            prizes.Add(item);
        }
        else if (prize.__isset.prizeCars)
        {
            for (int i = 0; i < prize.PrizeCars.Count; i++)
            {
                Prize item = new Prize();
                List<PrizeCar> carList = new List<PrizeCar>();
                carList.Add(prize.PrizeCars[i]);
                item.PrizeCars = carList;
                prizes.Add(item);
            }
        }
        return prizes;
    }

    /// <summary>
    /// One prize holding all of the given prizes: the amounts added up, the lists joined, a random
    /// car if any has one. Null prizes are skipped; no prizes give an empty prize.
    /// </summary>
    public static Prize UniteToPrize(this IEnumerable<Prize> prizes)
    {
        Prize united = new Prize();
        foreach (Prize prize in prizes)
        {
            if (prize == null)
                continue;
            // Only fields flagged as set on the source are added, so unset fields contribute
            // nothing.
            if (prize.__isset.amount) united.Amount += prize.Amount;
            if (prize.__isset.funds) united.Funds += prize.Funds;
            if (prize.__isset.premiumFunds) united.PremiumFunds += prize.PremiumFunds;
            if (prize.__isset.seasonPoints) united.SeasonPoints += prize.SeasonPoints;
            if (prize.__isset.vipPoints) united.VipPoints += prize.VipPoints;
            if (prize.__isset.randomCar && prize.RandomCar) united.RandomCar = true;
            // When united has no list yet, null is passed so that Join starts an empty list
            // instead of reading the unset property.
            if (prize.__isset.prizeBoxes) united.PrizeBoxes = Join(united.__isset.prizeBoxes ? united.PrizeBoxes : null, prize.PrizeBoxes);
            if (prize.__isset.prizeCars) united.PrizeCars = Join(united.__isset.prizeCars ? united.PrizeCars : null, prize.PrizeCars);
            if (prize.__isset.blueprintImprovers) united.BlueprintImprovers = Join(united.__isset.blueprintImprovers ? united.BlueprintImprovers : null, prize.BlueprintImprovers);
            if (prize.__isset.blueprints) united.Blueprints = Join(united.__isset.blueprints ? united.Blueprints : null, prize.Blueprints);
            if (prize.__isset.carBoosters) united.CarBoosters = Join(united.__isset.carBoosters ? united.CarBoosters : null, prize.CarBoosters);
            if (prize.__isset.consumables) united.Consumables = Join(united.__isset.consumables ? united.Consumables : null, prize.Consumables);
            if (prize.__isset.coupons) united.Coupons = Join(united.__isset.coupons ? united.Coupons : null, prize.Coupons);
            if (prize.__isset.wildCards) united.WildCards = Join(united.__isset.wildCards ? united.WildCards : null, prize.WildCards);
        }
        return united;
    }

    /// <summary>
    /// Returns a new list with the items of first followed by those of second. Either argument may
    /// be null. For example, [a] and [b, c] give [a, b, c].
    /// </summary>
    private static List<T> Join<T>(List<T> first, List<T> second)
    {
        // Copying first means the result is never the caller's list object, so appending does not
        // grow a list held by an input Prize.
        var joined = first != null ? new List<T>(first) : new List<T>();
        if (second != null)
            joined.AddRange(second);
        return joined;
    }
}
