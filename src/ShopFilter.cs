using System.Collections.Generic;
using System.Linq;
using EVTELIX.Network.Thrift.Model;
using Car = EVTELIX.Cars.Car;

/// <summary>
/// The dealership's filter, kept while the player goes to the filter screen and back: a brand, a
/// set of car models, a set of tuning ateliers (or brands) or a set of class and tier keys. A
/// filter set is marked manual, so the career's automatic class filter leaves it alone.
/// </summary>
public class ShopFilter
{
	[Inject]
	private PurchaseManager purchaseManager;

	public int? brandFilter;

	public CarClassTierKey[] classTierFilter;

	public bool manualFilterApplied;

	/// <summary>
	/// Tuning ateliers are brands of their own, named by brand id.
	/// </summary>
	private int[] tuningAteliersFilter;

	private int[] modelIdsFilter;

	public void SetBrandFilter(int? brandId)
	{
		brandFilter = brandId;
		manualFilterApplied = true;
	}

	public void SetClassTierFilter(CarClassTierKey[] classTiers)
	{
		classTierFilter = classTiers;
		manualFilterApplied = true;
	}

	public void SetTuningAteliersFilter(int[] ateliers)
	{
		tuningAteliersFilter = ateliers;
		manualFilterApplied = true;
	}

	/// <summary>
	/// The classes and tiers an event lets in.
	/// </summary>
	public void SetClassTiersFilter(CarClassTier[] classTiers)
	{
		SetClassTierFilter(classTiers.Select(classTier => new CarClassTierKey { CarClass = classTier.CarClass, Tier = classTier.Tier }).ToArray());
	}

	/// <summary>
	/// The car models (stock car ids) an event lets in.
	/// </summary>
	public void SetModelIdsFilter(int[] modelIds)
	{
		modelIdsFilter = modelIds;
		manualFilterApplied = true;
	}

	/// <summary>
	/// The brands an event lets in: filtered as the tuning ateliers are, by brand id.
	/// </summary>
	public void SetBrandsFilter(int[] brandIds)
	{
		SetTuningAteliersFilter(brandIds);
	}

	public void Reset()
	{
		brandFilter = null;
		classTierFilter = null;
		tuningAteliersFilter = null;
		modelIdsFilter = null;
		manualFilterApplied = false;
	}

	/// <summary>
	/// The shop's cars under the filter, street cars before race cars and each by price; the brand
	/// filter wins over the others. A filter that leaves nothing gives the whole shop.
	/// </summary>
	public List<Car> GetFilteredCars()
	{
		IEnumerable<Car> cars = purchaseManager.ShopCars;
		if (brandFilter.HasValue)
		{
			cars = cars.Where(car => car.BrandId == brandFilter.Value);
		}
		else if (modelIdsFilter != null)
		{
			cars = cars.Where(car => modelIdsFilter.Contains(car.Id));
		}
		else if (tuningAteliersFilter != null)
		{
			cars = cars.Where(car => tuningAteliersFilter.Contains(car.BrandId));
		}
		else if (classTierFilter != null)
		{
			cars = cars.Where(car => classTierFilter.Any(key => car.Class == key.CarClass && car.Tier == key.Tier));
		}
		List<Car> result = Sorted(cars);
		return result.Count > 0 ? result : Sorted(purchaseManager.ShopCars);
	}

	private static List<Car> Sorted(IEnumerable<Car> cars)
	{
		return cars.Where(car => car.Tier == Tier.STREET).OrderBy(car => car.PurchasePrice.Amount)
			.Concat(cars.Where(car => car.Tier == Tier.RACE).OrderBy(car => car.PurchasePrice.Amount)).ToList();
	}
}
