using System.Collections;
using System.Collections.Generic;
using EVTELIX.Network.Thrift.Model;

namespace EVTELIX
{
	/// <summary>
	/// The stock cars the game offers, by id, as the server's config describes them.
	/// </summary>
	public class Cars : IEnumerable<Cars.Car>
	{
		/// <summary>
		/// One stock car: its description from the server, with its upgrades and details.
		/// </summary>
		public class Car
		{
			public Car(Network.Thrift.Model.Car thrift)
			{
				Thrift = thrift;
			}

			public Network.Thrift.Model.Car Thrift { get; private set; }

			public int Id
			{
				get { return Thrift.Id; }
				set { Thrift.Id = value; }
			}

			public string ModelName
			{
				get { return Thrift.ModelName; }
				set { Thrift.ModelName = value; }
			}

			public string BrandName
			{
				get { return Thrift.BrandName; }
				set { Thrift.BrandName = value; }
			}

			public CarClass Class
			{
				get { return Thrift.Class; }
				set { Thrift.Class = value; }
			}

			public Tier Tier
			{
				get { return Thrift.Tier; }
				set { Thrift.Tier = value; }
			}

			public string AssetName
			{
				get { return Thrift.AssetName; }
				set { Thrift.AssetName = value; }
			}

			public int BrandId
			{
				get { return Thrift.BrandId; }
				set { Thrift.BrandId = value; }
			}

			public string ShortModelName
			{
				get { return Thrift.ShortModelName; }
				set { Thrift.ShortModelName = value; }
			}

			public Price PurchasePrice
			{
				get { return Thrift.PurchasePrice; }
				set { Thrift.PurchasePrice = value; }
			}

			public bool PremiumOnly
			{
				get { return Thrift.PremiumOnly; }
				set { Thrift.PremiumOnly = value; }
			}

			public bool Active
			{
				get { return Thrift.Active; }
				set { Thrift.Active = value; }
			}

			/// <summary>
			/// The stock car's name: its model's.
			/// </summary>
			public string Name
			{
				get { return ModelName; }
			}

			/// <summary>
			/// The upgrades this car can take, from the upgrade config.
			/// </summary>
			public Network.Thrift.Model.Upgrades Upgrades { get; set; }

			public Network.Thrift.Model.CarDetails Details
			{
				get { return Thrift.Details; }
				set { Thrift.Details = value; }
			}

			/// <summary>
			/// The figures the shop shows for the stock car: power, weight, grip and sprint times.
			/// </summary>
			public CarShopStats CarShopStats
			{
				get { return Thrift.CarShopStats; }
			}
		}

		private readonly Dictionary<int, Car> cars = new Dictionary<int, Car>();

		public void AddCar(Car car)
		{
			cars[car.Id] = car;
		}

		/// <summary>
		/// The car with this id, or null.
		/// </summary>
		public Car this[int id]
		{
			get
			{
				Car car;
				return cars.TryGetValue(id, out car) ? car : null;
			}
		}

		public IEnumerator<Car> GetEnumerator()
		{
			return cars.Values.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
