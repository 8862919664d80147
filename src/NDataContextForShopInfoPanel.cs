using EZData;
using EVTELIX;
using Car = EVTELIX.Cars.Car;
using UnityEngine;

/// <summary>
/// A shop's car list and the info panel of the car chosen in it: name, brand logo and the shop
/// figures (power, weight, grip, sprint times).
/// </summary>
public class NDataContextForShopInfoPanel : Context
{
	/// <summary>
	/// The shop figures of one car, as plain numbers.
	/// </summary>
	public class CarStats
	{
		public float Power;
		public float Weight;
		public float Grip;
		public float Time60mph;
		public float Time14mile;
	}

	private readonly Collection<NDataCarInfo> privateCarsList = new Collection<NDataCarInfo>(false);
	private readonly Property<string> privateCarNameProperty = new Property<string>(string.Empty);
	private readonly Property<Texture2D> privateBrandTextureProperty = new Property<Texture2D>();
	private readonly Property<CarStats> privateStatsProperty = new Property<CarStats>();

	public Collection<NDataCarInfo> CarsList
	{
		get { return privateCarsList; }
	}

	public Property<string> CarNameProperty
	{
		get { return privateCarNameProperty; }
	}

	public string CarName
	{
		get { return CarNameProperty.GetValue(); }
	}

	public Property<Texture2D> BrandTextureProperty
	{
		get { return privateBrandTextureProperty; }
	}

	public Texture2D BrandTexture
	{
		get { return BrandTextureProperty.GetValue(); }
	}

	public Property<CarStats> StatsProperty
	{
		get { return privateStatsProperty; }
	}

	/// <summary>
	/// Shows the car in the panel; null blanks it.
	/// </summary>
	public void SetCar(Car car)
	{
		if (car == null)
		{
			CarNameProperty.SetValue(string.Empty);
			BrandTextureProperty.SetValue(null);
			StatsProperty.SetValue(null);
			return;
		}
		CarNameProperty.SetValue(car.ModelName);
		BrandTextureProperty.SetValue(DependencyInjector.Resolve<CarAssetManager>().GetBrandLogo(car.BrandName));
		var stats = car.CarShopStats;
		StatsProperty.SetValue(stats == null ? null : new CarStats
		{
			Power = stats.Power.FromFixedFloat(),
			Weight = stats.Weight.FromFixedFloat(),
			Grip = stats.Grip.FromFixedFloat(),
			Time60mph = stats.Time60mphInMillis.FromFixedFloat(),
			Time14mile = stats.Time14mileInMillis.FromFixedFloat()
		});
	}
}
