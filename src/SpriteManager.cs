using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// The uGUI icons of the game's items, each from its atlas in the resources: car brands,
/// consumables, countries, upgrade categories and units, improvers and the holiday art.
/// </summary>
public class SpriteManager
{
	[Inject]
	private UIAssetManager uiAssetManager;

	public Sprite GetBrandSprite(string brandName)
	{
		return uiAssetManager.LoadSpriteFromAtlas(brandName, "Brands");
	}

	public Sprite GetConsumableIcon(Consumable consumable)
	{
		return uiAssetManager.LoadSpriteFromAtlas(consumable.ToString(), "Consumables");
	}

	/// <summary>
	/// The flag of a country by its id; 0, an unknown country, has a flag of its own.
	/// </summary>
	public Sprite GetCountryIcon(int countryId)
	{
		return uiAssetManager.LoadSpriteFromAtlas(countryId.ToString(), "Countries");
	}

	public Sprite GetUpgradeCategorySprite(UpgradeCategory category)
	{
		return uiAssetManager.LoadSpriteFromAtlas(category.ToString(), "UpgradeCategory");
	}

	public Sprite GetUpgradeUnitImage(UpgradeCategory category, UpgradeUnit unit)
	{
		return uiAssetManager.LoadSpriteFromAtlas(category + "-" + unit, "UpgradeUnits");
	}

	public Sprite GetImpoverSprite(UpgradeBlueprintImproverType improverType)
	{
		return uiAssetManager.LoadSpriteFromAtlas(improverType.ToString(), "Improvers");
	}

	/// <summary>
	/// The holiday's character; null when the build has no art for that holiday.
	/// </summary>
	public Sprite GetHolidayCharacter(SpecialAppearance holiday)
	{
		return uiAssetManager.LoadSprite("Holidays/" + holiday + "/Character");
	}

	public Sprite GetHolidayCollectible(SpecialAppearance holiday)
	{
		return uiAssetManager.LoadSprite("Holidays/" + holiday + "/Collectible");
	}
}
