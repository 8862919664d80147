using System.Collections;
using System.Collections.Generic;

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

			/// <summary>
			/// The upgrades this car can take, from the upgrade config.
			/// </summary>
			public Network.Thrift.Model.Upgrades Upgrades { get; set; }

			public Network.Thrift.Model.CarDetails Details
			{
				get { return Thrift.Details; }
				set { Thrift.Details = value; }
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
