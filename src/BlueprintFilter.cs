/*
 * Holds the user's choices for narrowing inventory and market lists of upgrade blueprints and
 * blueprint improvers, and applies them. Three sets (categories, plus points, improver types) and
 * several flags form the state. In every set-based test, an empty set places no restriction on
 * items. The instance FilterItems and IsResults methods read that state, while the static section
 * helpers sort items into the Blueprints, Upgrades and ReRolls sections without using it. The copy
 * constructor lets a caller edit a working copy and keep the original unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// Blueprint Filter. Keeps current category filter, ponts on blueprints,
/// </summary>
public class BlueprintFilter
{
    /// <summary>
    /// An empty set means every blueprint category passes.
    /// </summary>
    private HashSet<UpgradeCategory> categoriesSet;
    /// <summary>
    /// Exact plus-point values to keep; empty means any value passes.
    /// </summary>
    private HashSet<int> plusPointsSet;
    /// <summary>
    /// Improver types to keep; only the NDataMarketItem overload of FilterItems reads this set.
    /// </summary>
    private HashSet<UpgradeBlueprintImproverType> improversSet;

    /// <summary>
    /// Starts with all three sets empty and all flags false, so no item is held back by set or
    /// flag.
    /// </summary>
    public BlueprintFilter()
        : this(new HashSet<UpgradeCategory>(), new HashSet<int>(), new HashSet<UpgradeBlueprintImproverType>())
    {
    }

    /// <summary>
    /// Gives the copy its own new sets, so adding to or clearing this filter later leaves the
    /// source filter untouched.
    /// </summary>
    public BlueprintFilter(BlueprintFilter filter)
    {
        categoriesSet = new HashSet<UpgradeCategory>(filter.categoriesSet);
        plusPointsSet = new HashSet<int>(filter.plusPointsSet);
        improversSet = new HashSet<UpgradeBlueprintImproverType>(filter.improversSet);
        IsCarModelSelected = filter.IsCarModelSelected;
        IsCarClassTierSelected = filter.IsCarClassTierSelected;
        IsModifyBlueprintSelected = filter.IsModifyBlueprintSelected;
        IsLockedItemsExcluded = filter.IsLockedItemsExcluded;
        IsMechanicLockedItemsExcluded = filter.IsMechanicLockedItemsExcluded;
        IsSingleAffectionIncluded = filter.IsSingleAffectionIncluded;
        IsLockedItemsOnly = filter.IsLockedItemsOnly;
    }

    /// <summary>
    /// Stores the given sets as they are, so the filter and the caller share them and later edits
    /// on either side show in both.
    /// </summary>
    public BlueprintFilter(HashSet<UpgradeCategory> _categoriesSet, HashSet<int> _plusPointsSet, HashSet<UpgradeBlueprintImproverType> _improversSet)
    {
        categoriesSet = _categoriesSet;
        plusPointsSet = _plusPointsSet;
        improversSet = _improversSet;
    }

    /// <summary>
    /// True if selected index is model name instead of class name.
    /// </summary>
    public bool IsCarModelSelected { get; set; }

    /// <summary>
    /// True if selected index is class name instead of model name.
    /// </summary>
    public bool IsCarClassTierSelected { get; set; }

    public bool IsModifyBlueprintSelected { get; set; }

    public bool IsLockedItemsExcluded { get; set; }

    public bool IsLockedItemsOnly { get; set; }

    public bool IsMechanicLockedItemsExcluded { get; set; }

    /// <summary>
    /// True if need to include upgrade blueprint affections.
    /// </summary>
    public bool IsSingleAffectionIncluded { get; set; }

    /// <summary>
    /// Adds the category to filter.
    /// </summary>
    /// <param name="category">Category.</param>
    public void AddCategoryToFilter(UpgradeCategory category)
    {
        categoriesSet.Add(category);
    }

    /// <summary>
    /// Adds all categories to filter.
    /// </summary>
    public void AddAllCategories()
    {
        // Enum.GetValues returns every declared member of UpgradeCategory. After this, the
        // category test passes any blueprint, although HasFilters now reports true.
        UpgradeCategory[] categories = (UpgradeCategory[])Enum.GetValues(typeof(UpgradeCategory));

        foreach (UpgradeCategory category in categories)
        {
            categoriesSet.Add(category);
        }
    }

    /// <summary>
    /// Adds the plus point to filter.
    /// </summary>
    /// <param name="plusPoints">Plus points.</param>
    public void AddPlusPointToFilter(int plusPoints)
    {
        plusPointsSet.Add(plusPoints);
    }

    /// <summary>
    /// Adds the improver type to filter.
    /// </summary>
    /// <param name="type">Type.</param>
    public void AddImproverTypeTofilter(UpgradeBlueprintImproverType type)
    {
        improversSet.Add(type);
    }

    /// <summary>
    /// Clears improver filter
    /// </summary>
    public void ClearImprovers()
    {
        improversSet.Clear();
    }

    /// <summary>
    /// Clears all filters.
    /// </summary>
    public void ClearFilter()
    {
        // Clears the shared sets in place, so anyone holding them from the getters or the third
        // constructor sees them empty too.
        categoriesSet.Clear();
        plusPointsSet.Clear();
        improversSet.Clear();
        IsCarModelSelected = false;
        IsCarClassTierSelected = false;
        IsModifyBlueprintSelected = false;
        IsLockedItemsExcluded = false;
        IsMechanicLockedItemsExcluded = false;
        IsSingleAffectionIncluded = false;
        IsLockedItemsOnly = false;
    }

    /// <summary>
    /// Gets the filter categories.
    /// </summary>
    /// <returns>The filter categories.</returns>
    public HashSet<UpgradeCategory> GetFilterCategories()
    {
        // Returns the live set, not a copy, so changes made through it change this filter.
        return categoriesSet;
    }

    /// <summary>
    /// Gets the filter plus points.
    /// </summary>
    /// <returns>The filter plus points.</returns>
    public HashSet<int> GetFilterPlusPoints()
    {
        return plusPointsSet;
    }

    public HashSet<UpgradeBlueprintImproverType> GetImproverTypes()
    {
        return improversSet;
    }

    /// <summary>
    /// True if has some filter epxression set.
    /// </summary>
    /// <returns><c>true</c>, if filters was set, <c>false</c> otherwise.</returns>
    public bool HasFilters()
    {
        // Only the three sets and the flags listed here count. The locked-items exclusion and the
        // single-affection flag do not make this return true.
        return
            !categoriesSet.IsEmpty() ||
            !plusPointsSet.IsEmpty() ||
            !improversSet.IsEmpty() ||
            IsCarModelSelected ||
            IsCarClassTierSelected ||
            IsModifyBlueprintSelected ||
            IsMechanicLockedItemsExcluded ||
            IsLockedItemsOnly;
    }

    /// <summary>
    /// Filters the items.
    /// </summary>
    /// <param name="marketItems">Market items.</param>
    public List<MarketItem> FilterItems(List<MarketItem> marketItems)
    {
        // An item passes when each non-empty set contains the matching value of its blueprint. A
        // non-blueprint item passes only when both sets are empty. Results are sorted by plus
        // points, then by category. Non-blueprints sort as plus points 0 and category ENGINE. For
        // example, blueprints with plus points 3 and 1 and one other item come out as the other
        // item, then 1, then 3.
        return marketItems
            .Where(item =>
                (categoriesSet.IsEmpty() || (item.InventoryItem.__isset.upgradeBlueprint && categoriesSet.Contains(item.InventoryItem.UpgradeBlueprint.Category)))
                && (plusPointsSet.IsEmpty() || (item.InventoryItem.__isset.upgradeBlueprint && plusPointsSet.Contains(item.InventoryItem.UpgradeBlueprint.PlusPoints)))
            )
            .OrderBy(x => (x.InventoryItem.__isset.upgradeBlueprint ? x.InventoryItem.UpgradeBlueprint.PlusPoints : 0))
            .ThenBy(x => (x.InventoryItem.__isset.upgradeBlueprint ? x.InventoryItem.UpgradeBlueprint.Category : UpgradeCategory.ENGINE))
            .ToList();
    }

    /// <summary>
    /// Only blueprints and improvers are kept. A car model choice wins over a class tier choice
    /// when both flags are set. Items with IsMechanicLock are always dropped here.
    /// </summary>
    /// <summary>
    /// As below, for the given car's model and class.
    /// </summary>
    public List<NDataMarketItem> FilterItems(List<NDataMarketItem> storageItems, EVTELIX.Cars.Car car)
    {
        // Passes the car's Id and ClassId on as the model and class-tier values to match.
        return FilterItems(storageItems, car.Id, car.ClassId);
    }

    public List<NDataMarketItem> FilterItems(List<NDataMarketItem> storageItems, int carId, int carClassId)
    {
        // Items that are neither blueprints nor improvers are dropped. If IsCarModelSelected is
        // set, only Car.Id is compared, even when IsCarClassTierSelected is also set. Because &&
        // binds tighter than ||, the middle test reads as (blueprint whose category passes) or
        // (improver whose type passes), and the plus-point test is then applied to both. So a
        // non-empty plus-point set drops every improver. For example, with plus points {2}, only
        // blueprints with exactly 2 plus points stay. The output is sorted by category, and
        // improvers take the ENGINE position.
        var filteredCollections = storageItems
            .Where(item =>
                (item.InventoryItem.__isset.upgradeBlueprint || item.InventoryItem.__isset.upgradeBlueprintImprover)
                && ((IsCarModelSelected ? item.Car.Id == carId : IsCarClassTierSelected ? item.Car.ClassId == carClassId : true))
                && ((IsLockedItemsExcluded ? !item.IsLocked : true))
                && ((IsLockedItemsOnly ? item.IsLocked : true))
                && ((!item.IsMechanicLock))
                && ((item.InventoryItem.__isset.upgradeBlueprint &&
                (categoriesSet.Contains(item.InventoryItem.UpgradeBlueprint.Category) || categoriesSet.IsEmpty()) ||
                item.InventoryItem.__isset.upgradeBlueprintImprover &&
                (improversSet.IsEmpty() || improversSet.Contains(item.InventoryItem.UpgradeBlueprintImprover.Type)))
                    && (plusPointsSet.IsEmpty() || (item.InventoryItem.__isset.upgradeBlueprint && plusPointsSet.Contains(item.InventoryItem.UpgradeBlueprint.PlusPoints))))
            )
            .OrderBy(x => (x.InventoryItem.__isset.upgradeBlueprint ? x.InventoryItem.UpgradeBlueprint.Category : UpgradeCategory.ENGINE))
            .ToList();

        return filteredCollections;
    }

    /// <summary>
    /// Returns the unlocked blueprints for one car that have exactly the given plus points and no
    /// mechanic lock. Items with a null InventoryItem or Car are skipped before any member is read.
    /// </summary>
    public static List<NDataMarketItem> IsBlueprintsForMechanic(List<NDataMarketItem> storageItems, int plusPoints, int carId)
    {
        var filteredCollections = storageItems
            .Where(item =>
                (item.InventoryItem != null && item.Car != null && item.Car.Id == carId)
                && (!item.IsLocked)
                && (!item.IsMechanicLock)
                && (item.InventoryItem.__isset.upgradeBlueprint && item.InventoryItem.UpgradeBlueprint.PlusPoints == plusPoints))
            .ToList();

        return filteredCollections;
    }

    /// <summary>
    /// Blueprints covers unlocked blueprints. Upgrades covers improvers of type MODIFY_4 or
    /// UPGRADE_2. ReRolls covers MODIFY_1 to MODIFY_3. Any other section returns the same list
    /// instance without filtering.
    /// </summary>
    public static List<MarketItem> FilterBySection(List<MarketItem> items, InventorySectionType inventorySectionType)
    {
        switch (inventorySectionType)
        {
            case InventorySectionType.Blueprints:
                return items.Where(it => it.InventoryItem != null && it.InventoryItem.__isset.upgradeBlueprint && !it.InventoryItem.Locked).ToList();

            case InventorySectionType.Upgrades:
                return items.Where(it => it.InventoryItem != null && it.InventoryItem.__isset.upgradeBlueprintImprover && (it.InventoryItem.UpgradeBlueprintImprover.Type == UpgradeBlueprintImproverType.MODIFY_4 || it.InventoryItem.UpgradeBlueprintImprover.Type == UpgradeBlueprintImproverType.UPGRADE_2)).ToList();

            case InventorySectionType.ReRolls:
                return items.Where(it => it.InventoryItem != null && it.InventoryItem.__isset.upgradeBlueprintImprover && (it.InventoryItem.UpgradeBlueprintImprover.Type == UpgradeBlueprintImproverType.MODIFY_1 || it.InventoryItem.UpgradeBlueprintImprover.Type == UpgradeBlueprintImproverType.MODIFY_2 || it.InventoryItem.UpgradeBlueprintImprover.Type == UpgradeBlueprintImproverType.MODIFY_3)).ToList();

            default: return items;
        }
    }

    /// <summary>
    /// Uses the same section rules as the MarketItem overload but returns a lazy sequence, so the
    /// filter runs again on each enumeration.
    /// </summary>
    public static IEnumerable<NDataMarketItem> FilterBySection(List<NDataMarketItem> items, InventorySectionType inventorySectionType)
    {
        switch (inventorySectionType)
        {
            case InventorySectionType.Blueprints:
                // The second OrderByDescending starts a new sort, and LINQ's OrderBy is stable. So
                // new items come first, and within the new and old groups the higher plus points
                // lead.
                return items.Where(it => it.InventoryItem != null && it.InventoryItem.__isset.upgradeBlueprint && !it.InventoryItem.Locked)
                    .OrderByDescending(x => x.InventoryItem.UpgradeBlueprint.PlusPoints)
                    .OrderByDescending(x => x.IsNewItem);

            case InventorySectionType.Upgrades:
                // Sorts by improver type descending inside the new and old groups, with new items
                // first, as in the Blueprints case.
                return items.Where(it => it.InventoryItem != null && it.InventoryItem.__isset.upgradeBlueprintImprover && (it.InventoryItem.UpgradeBlueprintImprover.Type == UpgradeBlueprintImproverType.MODIFY_4 || it.InventoryItem.UpgradeBlueprintImprover.Type == UpgradeBlueprintImproverType.UPGRADE_2))
                    .OrderByDescending(x => x.InventoryItem.UpgradeBlueprintImprover.Type)
                    .OrderByDescending(x => x.IsNewItem);

            case InventorySectionType.ReRolls:
                return items.Where(it => it.InventoryItem != null && it.InventoryItem.__isset.upgradeBlueprintImprover && (it.InventoryItem.UpgradeBlueprintImprover.Type == UpgradeBlueprintImproverType.MODIFY_1 || it.InventoryItem.UpgradeBlueprintImprover.Type == UpgradeBlueprintImproverType.MODIFY_2 || it.InventoryItem.UpgradeBlueprintImprover.Type == UpgradeBlueprintImproverType.MODIFY_3))
                    .OrderByDescending(x => x.InventoryItem.UpgradeBlueprintImprover.Type)
                    .OrderByDescending(x => x.IsNewItem);

            default: return items;
        }
    }

    /// <summary>
    /// Uses the same predicates as FilterBySection, but Any stops at the first match. An unknown
    /// section counts as non-empty.
    /// </summary>
    public static bool IsSectionNotEmpty(List<NDataMarketItem> items, InventorySectionType inventorySectionType)
    {
        switch (inventorySectionType)
        {
            case InventorySectionType.Blueprints:
                return items.Any(it => it.InventoryItem != null && it.InventoryItem.__isset.upgradeBlueprint && !it.InventoryItem.Locked);

            case InventorySectionType.Upgrades:
                return items.Any(it => it.InventoryItem != null && it.InventoryItem.__isset.upgradeBlueprintImprover && (it.InventoryItem.UpgradeBlueprintImprover.Type == UpgradeBlueprintImproverType.MODIFY_4 || it.InventoryItem.UpgradeBlueprintImprover.Type == UpgradeBlueprintImproverType.UPGRADE_2));

            case InventorySectionType.ReRolls:
                return items.Any(it => it.InventoryItem != null && it.InventoryItem.__isset.upgradeBlueprintImprover && (it.InventoryItem.UpgradeBlueprintImprover.Type == UpgradeBlueprintImproverType.MODIFY_1 || it.InventoryItem.UpgradeBlueprintImprover.Type == UpgradeBlueprintImproverType.MODIFY_2 || it.InventoryItem.UpgradeBlueprintImprover.Type == UpgradeBlueprintImproverType.MODIFY_3));

            default: return true;
        }
    }

    /// <summary>
    /// Determines whether this instance is results for the specified marketItems.
    /// </summary>
    /// <returns><c>true</c> if this instance is results; otherwise <c>false</c>.</returns>
    /// <param name="marketItems">Market items.</param>
    public bool IsResults(List<MarketItem> marketItems)
    {
        // Only blueprints can match here, so a list made only of improvers or other items gives
        // false even when both sets are empty, although FilterItems would keep them.
        return marketItems
            .Any(item =>
                (item.InventoryItem.__isset.upgradeBlueprint
                    && ((categoriesSet.IsEmpty() || categoriesSet.Contains(item.InventoryItem.UpgradeBlueprint.Category))
                    && (plusPointsSet.IsEmpty() || plusPointsSet.Contains(item.InventoryItem.UpgradeBlueprint.PlusPoints)))));
    }
}
