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

	public void SelectClassTier(CarClass carClass, Tier tier)
	{
		VMShopMain.BrandFilter = null;
		VMShopMain.ClassTierFilter = new[] { new CarClassTierKey { CarClass = carClass, Tier = tier } };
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
