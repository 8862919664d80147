using UnityEngine;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using N2O.UI;
using Car = EVTELIX.Cars.Car;

public class UISpriteFactory : InjectReceiver {

	[Inject]
	UIAssetManager uiAssets;

	public Sprite GetConsumableGroupSmall ()
	{
		return uiAssets.LoadSpriteFromAtlas ("Consumable-Random");
	}

	public Sprite GetConsumableGroupBig ()
	{
		return uiAssets.LoadSpriteFromAtlas ("Consumable-All");
	}

	public Sprite GetConsumableIcon (Consumable type)
	{
		// The sprite key is built from the enum's ToString, so atlas sprite names must match enum
		// member names.
		return uiAssets.LoadSpriteFromAtlas ("Consumable-" + type);
	}

	/// <summary>
	/// Only a prize with funds set shows the credits icon; every other prize shows the gold icon.
	/// </summary>
	public Sprite PriceIcon(Prize prize){
		if (prize.__isset.funds) return GetFundIcon(); else return GetPremiumFundIcon();
	}

	public Sprite PriceIcon(Price price){
		if (price.__isset.amount) return GetFundIcon(); else return GetPremiumFundIcon();
	}

	public Sprite GetFundIcon(){
		return uiAssets.LoadSpriteFromAtlas("Reward-Credits");
	}

	public Sprite GetPremiumFundIcon(){
		return uiAssets.LoadSpriteFromAtlas("Reward-Gold");
	}

	public Sprite GetCouponSprite(){
		return uiAssets.LoadSpriteFromAtlas("Reward-Coupon");
	}

	public Sprite GetCouponSmallSprite(){
		return uiAssets.LoadSpriteFromAtlas("Reward-Coupon-Small");
	}

	public Sprite GetImpoverSprite(UpgradeBlueprintImproverType type){
		return uiAssets.LoadSpriteFromAtlas("Reward-Improver-Small-"+type);
	}

	public Sprite GetWildCardSprite(WildCardType type){
		return uiAssets.LoadSpriteFromAtlas("Reward-WildCard-"+type);
	}

	public Sprite GetBlueprintUpgradeIcon(int plusPoints){
		return uiAssets.LoadSpriteFromAtlas("Reward-Blueprint-Small-"+plusPoints);
	}

	public Sprite GetBlueprintUpgradeIcon(UpgradeBlueprint upgrade){
		return GetBlueprintUpgradeIcon(upgrade.PlusPoints);
	}

	public Sprite GetBoosterIcon(CarBooster booster){
		return uiAssets.LoadSpriteFromAtlas("Reward-Underground-"+booster);
	}

	public Sprite GetChestIcon(PrizeBoxType type) {
		return uiAssets.LoadSpriteFromAtlas("Reward-Chest-" + type);
	}

	public Sprite GetChestSmallIcon(PrizeBoxType type) {
		return uiAssets.LoadSpriteFromAtlas("Reward-Chest-Small-" + type);
	}

	public Sprite GetRandomCarSmallIcon() {
		return uiAssets.LoadSpriteFromAtlas("RandomCar");
	}

	public Sprite GetUpgradeCategorySprite(UpgradeCategory category) {
		return uiAssets.LoadSpriteFromAtlas(category.ToString(), "UpgradeCategory");
	}

	public Sprite GetUpgadeUnitMarker(PlayerCarUpgrade upgrade) {
		return uiAssets.LoadSpriteFromAtlas("Marker-Category-Unit-" + upgrade.PlusPoints, "Main");
	}

	public Sprite GetEmptyUpgadeUnitMarker() {
		return uiAssets.LoadSpriteFromAtlas("Marker-Category-Unit-empty", "Main");
	}

	/// <summary>
	/// Lookup order: brand with plus points, then brand "any", then the generic category/unit
	/// image. Example: brand X, PlusPoints 2, Category 1, Unit 3 tries "Upgrades/X-2-c1p3", then
	/// "Upgrades/X-any-c1p3", then "Upgrades/c1p3".
	/// </summary>
	public Sprite GetUpgradeUnitImage(UpgradeBlueprint bp) {
		Sprite result = null;

		if(bp.__isset.brand) {
			// Category and Unit are cast to int, so paths carry numbers, not enum names.
			var sprite = uiAssets.LoadSprite("Upgrades/" + bp.Brand + "-" + bp.PlusPoints + "-c" + (int)bp.Category + "p" + (int)bp.Unit, true);
			if (sprite != null) { result = sprite; } else { result = uiAssets.LoadSprite("Upgrades/" + bp.Brand + "-any-c" + (int)bp.Category + "p" + (int)bp.Unit, true); }
		}

		// Result is still null when the brand is unset or both brand lookups return null.
		return result ?? GetUpgradeUnitImage(bp.Category, bp.Unit);
	}

	public Sprite GetUpgradeUnitImage(UpgradeCategory category, UpgradeUnit unit) {
		var path = "Upgrades/c" + (int)category + "p" + (int)unit;
		return uiAssets.LoadSprite(path);
	}

	public Sprite GetUpgradeUnitImageUnknown() {
		var path = "Upgrades/Unknown";
		return uiAssets.LoadSprite(path);
	}

	/// <summary>
	/// Tries the brand logo with plus points, then the brand "-any" logo, then a logo chosen from
	/// the car.
	/// </summary>
	public Sprite GetManufacturerLogo(Car car, UpgradeBlueprint bp) {
		Sprite sprite = null;
		if(bp.__isset.brand) {
			sprite = uiAssets.LoadSpriteFromAtlas(bp.Brand + "-" + bp.PlusPoints, "Manufacturers")
							?? uiAssets.LoadSpriteFromAtlas(bp.Brand + "-any", "Manufacturers");
		}
		return sprite ?? GetManufacturerLogo(car, bp.Category);
	}

	public Sprite GetManufacturerLogo(Car car, UpgradeCategory category) {
		var manufacturer = string.Empty;
		// A tuning atelier takes precedence over the attribute-based choice below.
		if (car.TuningAtelier != null) {
			manufacturer = car.TuningAtelier.ToString();
		} else {
			var assembly = car.Upgrades.GetUpgradeAssembly(category);
			// Several attributes share one manufacturer, such as POWER and TORQUE.
			switch(assembly.Primary)
			{
			case UpgradeAttribute.POWER:
			case UpgradeAttribute.TORQUE:
				manufacturer = "DEC";
				break;
			case UpgradeAttribute.WEIGHT:
				manufacturer = "Tokyo-Auto-Zaibatsu";
				break;
			case UpgradeAttribute.DURABILITY:
				manufacturer = "EP-LTD";
				break;
			case UpgradeAttribute.GRIP:
				manufacturer = "SCA-Pneumatique";
				break;
			case UpgradeAttribute.NITRO_TORQUE:
			case UpgradeAttribute.NITRO_DURATION:
				manufacturer = "Carbon";
				break;
			case UpgradeAttribute.SHIFT_TIME:
				manufacturer = "Antrieb";
				break;
			}
		}	
		return uiAssets.LoadSpriteFromAtlas(manufacturer, "Manufacturers");
	}
}
