using EVTELIX.Network.Thrift.Model;

public static class UpgradeBlueprintExtensions
{
	private const string ICON_PREFIX = "Bluprints_icon_";

	/// <summary>
	/// The sprite of a blueprint's part: its category and unit, and for a coloured blueprint
	/// (plus points above white) the brand that makes the part.
	/// </summary>
	public static string GetIcon(UpgradeCategory category, UpgradeUnit unit, int plusPoints, UpgradeBrand brand)
	{
		string icon = GetUnbrandedIcon(category, unit);
		return plusPoints > (int)UpgradeBlueprintType.WHITE ? icon + "_" + brand : icon;
	}

	public static string GetIcon(this UpgradeBlueprint blueprint)
	{
		return GetIcon(blueprint.Category, blueprint.Unit, blueprint.PlusPoints, blueprint.Brand);
	}

	/// <summary>
	/// The sprite of the part with no maker's mark.
	/// </summary>
	public static string GetUnbrandedIcon(UpgradeCategory category, UpgradeUnit unit)
	{
		return ICON_PREFIX + category + "_" + unit;
	}

	/// <summary>
	/// The improver that redraws (modifies) this blueprint: the modify type one above its plus
	/// points (a modify type's plus points are its value minus one).
	/// </summary>
	public static UpgradeBlueprintImproverType GetBpRedrawType(this UpgradeBlueprint blueprint)
	{
		return (UpgradeBlueprintImproverType)(blueprint.PlusPoints + 1);
	}

	/// <summary>
	/// The improver that lifts this blueprint to the next colour: UPGRADE_1 for one plus point,
	/// UPGRADE_2 for two (an upgrade type's plus points are its value plus one).
	/// </summary>
	public static UpgradeBlueprintImproverType GetBpUpgradeType(this UpgradeBlueprint blueprint)
	{
		return (UpgradeBlueprintImproverType)(blueprint.PlusPoints - 1);
	}

	/// <summary>
	/// The logo of the brand that makes a coloured blueprint's part; null for a white (stock)
	/// part, which shows the category's own maker.
	/// </summary>
	public static string GetBrandIcon(this UpgradeBrand brand, int plusPoints)
	{
		return plusPoints > (int)UpgradeBlueprintType.WHITE ? brand.ToString().ToLowerInvariant() : null;
	}

	public static string GetBrandIcon(this UpgradeBlueprint blueprint)
	{
		return blueprint.__isset.brand ? blueprint.Brand.GetBrandIcon(blueprint.PlusPoints) : null;
	}
}
