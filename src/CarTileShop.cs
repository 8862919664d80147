using EVTELIX;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A car's tile in the shop's row: the stock car or one of its custom builds, with its brand, and
/// the ribbons of a tuning atelier's car and of a car out of stock.
/// </summary>
public class CarTileShop : CarTile
{
	[Inject]
	private Settings settings;

	[SerializeField] private RawImage brandLogo;
	[SerializeField] private GameObject tuningAtelierRib;
	[SerializeField] private GameObject outOfStockRib;

	public void InitShop(CustomCar car)
	{
		DependencyInjector.Inject(this);
		carName.text = car.CustomBuild != null && !string.IsNullOrEmpty(car.CustomBuild.Name) ? car.CustomBuild.Name : car.Car.ShortModelName;
		tuningAtelierRib.SetActive(car.Car.TuningAtelier.HasValue);
		outOfStockRib.SetActive(settings.Config.IsOutOfStock(car.Car));
		RefreshLogo(car);
	}

	/// <summary>
	/// Shows the car's picture and its brand's logo anew (once a custom build's picture is
	/// rendered).
	/// </summary>
	public void RefreshLogo(CustomCar car)
	{
		carImage.texture = carAssetManager.GetSmallCarThumbnail(car.Car);
		brandLogo.texture = carAssetManager.GetBrandLogo(car.Car.BrandName);
	}
}
