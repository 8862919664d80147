using UnityEngine;
using Car = EVTELIX.Cars.Car;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;

/// <summary>
/// The art of the cars, from the resources: brand logos, thumbnails and the garage prefab of a car
/// by its asset name. Each asset is read once (UIAssetManager keeps it).
/// </summary>
public class CarAssetManager
{
	[Inject]
	private UIAssetManager uiAssetManager;

	public Texture2D GetBrandLogo(string brandName)
	{
		return uiAssetManager.LoadTexture2D("Brands/" + brandName);
	}

	/// <summary>
	/// The logo of the tuning atelier that built a car, beside the brands' logos.
	/// </summary>
	public Texture2D GetTuningAtelierLogo(EVTELIX.Network.Thrift.Model.TuningAtelier atelier)
	{
		return uiAssetManager.LoadTexture2D("Brands/TuningAtelier-" + atelier);
	}

	public Sprite GetBrandLogoFromAtlas(string brandName)
	{
		return uiAssetManager.LoadSpriteFromAtlas(brandName, "Brands");
	}

	public Texture2D LoadLargeThumbnail(Car car)
	{
		return uiAssetManager.LoadTexture2D("Cars/" + car.AssetName + "/Thumbnail-Large");
	}

	public Texture2D LoadLargeThumbnail(PlayerCar playerCar)
	{
		return LoadLargeThumbnail(playerCar.StockCar);
	}

	public Texture2D GetLargeCarThumbnail(Car car)
	{
		return LoadLargeThumbnail(car);
	}

	public Texture2D GetSmallThumbnail(Car car)
	{
		return uiAssetManager.LoadTexture2D("Cars/" + car.AssetName + "/Thumbnail-Small");
	}

	public Texture2D GetSmallCarThumbnail(Car car)
	{
		return GetSmallThumbnail(car);
	}

	public Texture2D GetCarThumbnail(Car car)
	{
		return GetSmallThumbnail(car);
	}

	/// <summary>
	/// The car's garage prefab; null when the build does not include the car.
	/// </summary>
	public GameObject LoadCarPrefab(string assetName)
	{
		return uiAssetManager.LoadPrefab("Cars/" + assetName + "/Garage");
	}

	/// <summary>
	/// The car's physics template: its CarX set-up, engine sound and rpm smoothing.
	/// </summary>
	public GameObject LoadPhysicsPrefab(string assetName)
	{
		return uiAssetManager.LoadPrefab("Cars/" + assetName + "/Physics");
	}

	/// <summary>
	/// The car's race model; null when the build has none for the car.
	/// </summary>
	public CarDragRace LoadRaceCarPrefab(string assetName)
	{
		GameObject prefab = uiAssetManager.LoadPrefab("Cars/" + assetName + "/Race");
		return prefab != null ? prefab.GetComponent<CarDragRace>() : null;
	}

	/// <summary>
	/// The rim of the asset name, from "Rims/" in the resources.
	/// </summary>
	public RimAsset GetRim(string assetName)
	{
		return Resources.Load<RimAsset>("Rims/" + assetName);
	}
}
