using EZData;
using Car = EVTELIX.Cars.Car;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;

/// <summary>
/// One car of a car list: a shop's stock car, or one of the player's cars together with its stock
/// car.
/// </summary>
public class NDataCarInfo : Context
{
	public NDataCarInfo(Car stockCar)
	{
		StockCar = stockCar;
	}

	public NDataCarInfo(PlayerCar playerCar)
	{
		InitPlayerCar(playerCar);
	}

	public Car StockCar { get; private set; }

	/// <summary>
	/// How far the car's assets are at hand.
	/// </summary>
	public class CarParameters
	{
		/// <summary>
		/// The car's model does not ship with this build (it is not on the stock whitelist).
		/// </summary>
		public bool NotDownloaded;
	}

	public CarParameters Parameters
	{
		get { return new CarParameters { NotDownloaded = StockCar == null || !AssetsConfig.STOCK_CARS_WHITELIST.Contains(StockCar.AssetName) }; }
	}

	public PlayerCar PlayerCar { get; private set; }

	/// <summary>
	/// Points the entry at the player's car (again, after the car changed) and at its stock car.
	/// </summary>
	public void InitPlayerCar(PlayerCar playerCar)
	{
		PlayerCar = playerCar;
		StockCar = playerCar.StockCar;
	}
}
