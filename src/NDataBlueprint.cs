using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using Cars = EVTELIX.Cars;

/// <summary>
/// Context of a screen that shows blueprints of one car: the car, its brand logo, and the premium
/// price of one more inventory slot to keep them in.
/// </summary>
public class NDataBlueprint : EZData.Context
{
	private readonly EZData.Property<Texture2D> privateBrandTextureProperty = new EZData.Property<Texture2D>();
	private readonly EZData.Property<int> privateSlotPremiunPriceProperty = new EZData.Property<int>();

	/// <summary>
	/// The car the blueprints are for.
	/// </summary>
	public Cars.Car Car { get; set; }

	public EZData.Property<Texture2D> BrandTextureProperty
	{
		get { return privateBrandTextureProperty; }
	}

	public Texture2D BrandTexture
	{
		get { return BrandTextureProperty.GetValue(); }
		set { BrandTextureProperty.SetValue(value); }
	}

	public EZData.Property<int> SlotPremiunPriceProperty
	{
		get { return privateSlotPremiunPriceProperty; }
	}

	public int SlotPremiunPrice
	{
		get { return SlotPremiunPriceProperty.GetValue(); }
		set { SlotPremiunPriceProperty.SetValue(value); }
	}

	/// <summary>
	/// Shows the blueprint or improver item: the car it is for and the premium price of one more
	/// slot to keep it in. An item without a car (a wild card) keeps the car shown.
	/// </summary>
	public void SetBlueprint(EVTELIX.Settings settings, InventoryItem item)
	{
		int carId = item.UpgradeBlueprint != null ? item.UpgradeBlueprint.CarId
			: item.UpgradeBlueprintImprover != null ? item.UpgradeBlueprintImprover.CarId : 0;
		if (carId != 0)
		{
			Car = settings.Cars[carId];
		}
		SlotPremiunPrice = settings.GetPrice(network_commonConstants.INVENTORY_ADDITIONAL_SLOT_PRICE_ID).PremiumAmount;
	}
}
