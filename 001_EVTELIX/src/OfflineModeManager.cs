using System.Linq;
using EVTELIX;
using Car = N2O.Cars.Car;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;
using ThriftPlayerCar = EVTELIX.Network.Thrift.Model.PlayerCar;

/// <summary>
/// Makes up what the server would hand out in offline mode: profiles, ids and player cars built
/// from the stock cars in settings.
/// </summary>
public class OfflineModeManager
{
	/// <summary>
	/// The stock car that every new offline player starts with.
	/// </summary>
	public const string STARTER_CAR = "subaru_brz";

	[Inject]
	private Settings settings;

	private int lastId;

	/// <summary>
	/// A fresh id on each read, above every stored profile's and player car's id, so offline ids
	/// never repeat.
	/// </summary>
	public int NextId
	{
		get
		{
			foreach (var profile in settings.Profiles)
			{
				lastId = (int)System.Math.Max(lastId, profile.Id);
				foreach (var playerCar in profile.PlayerCars)
				{
					lastId = (int)System.Math.Max(lastId, playerCar.Id);
				}
			}
			return ++lastId;
		}
	}

	/// <summary>
	/// A new profile with no cars and no password, named after its id.
	/// </summary>
	public Profile CreateProfile()
	{
		int id = NextId;
		var profile = new Profile(settings, id, new byte[0]);
		profile.Username = "Player" + id;
		return profile;
	}

	/// <summary>
	/// The stock car with this asset name, or null.
	/// </summary>
	public Car getStockCar(string assetName)
	{
		return settings.Cars.FirstOrDefault(car => car.AssetName == assetName);
	}

	public PlayerCar CreatePlayerCar(Car stockCar)
	{
		return new PlayerCar(settings.Cars, CreateThriftPlayerCar(stockCar));
	}

	public ThriftPlayerCar CreateThriftPlayerCar(Car stockCar)
	{
		return new ThriftPlayerCar
		{
			Id = NextId,
			CarId = stockCar.Id,
			Name = stockCar.Name,
			Version = 0
		};
	}

	/// <summary>
	/// The starter car, as the server would send it in a sync.
	/// </summary>
	public static ThriftPlayerCar CreateThriftPlayerCar()
	{
		var manager = DependencyInjector.Resolve<OfflineModeManager>();
		return manager.CreateThriftPlayerCar(manager.getStockCar(STARTER_CAR));
	}
}
