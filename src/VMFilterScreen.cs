using System.Linq;
using EVTELIX.Network.Thrift.Model;
using Car = EVTELIX.Cars.Car;

/// <summary>
/// The car shop's filter: a brand, or a car class and tier, of the cars on sale; any choice (or
/// the reset) goes back to the shop, which lists the cars under the filter.
/// </summary>
public class VMFilterScreen : VMHistoryAware
{
	[Inject]
	private PurchaseManager purchaseManager;

	/// <summary>
	/// The brands of the cars on sale, in order of brand id.
	/// </summary>
	public int[] Brands
	{
		get { return purchaseManager.ShopCars.Select(car => car.BrandId).Distinct().OrderBy(id => id).ToArray(); }
	}

	public void SelectBrand(int brandId)
	{
		VMShopMain.ClassTierFilter = null;
		VMShopMain.BrandFilter = brandId;
		BackToShop();
	}

	/// <summary>
	/// A class in a tier, by its class level (network_commonConstants.CAR_CLASS_LEVELS), the one
	/// argument a button carries.
	/// </summary>
	public void SelectClassTier(CarClassLevel classLevel)
	{
		VMShopMain.BrandFilter = null;
		VMShopMain.ClassTierFilter = classLevel.ToClassTierKeysList().Select(key => new CarClassTierKey { CarClass = key.CarClass, Tier = key.Tier }).ToArray();
		BackToShop();
	}

	public void ResetFilter()
	{
		VMShopMain.ResetView();
		BackToShop();
	}

	protected override void OnBackEvent()
	{
		BackToShop();
	}

	private void BackToShop()
	{
		View.CloseAndOpenAnotherView<VMShopMain>();
	}
}
