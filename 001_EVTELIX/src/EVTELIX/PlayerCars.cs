using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace EVTELIX
{
	/// <summary>
	/// The cars a player owns, each tied to its stock car, and which one is current.
	/// </summary>
	public partial class PlayerCars : IEnumerable<PlayerCars.PlayerCar>
	{
		/// <summary>
		/// An owned car: the server's record of it and the stock car it was bought as.
		/// </summary>
		public partial class PlayerCar
		{
			private readonly Cars cars;

			public PlayerCar(Cars cars, Network.Thrift.Model.PlayerCar thrift)
			{
				this.cars = cars;
				ThriftPlayerCar = thrift;
			}

			public Network.Thrift.Model.PlayerCar ThriftPlayerCar { get; private set; }

			public long Id
			{
				get { return ThriftPlayerCar.Id; }
			}

			public Cars.Car StockCar
			{
				get { return cars[ThriftPlayerCar.CarId]; }
			}

			/// <summary>
			/// The car's performance with what is installed on it.
			/// </summary>
			public Network.Thrift.Model.CarDetails Details { get; set; }

			public bool EngineBlown
			{
				get { return ThriftPlayerCar.EngineBlown; }
				set { ThriftPlayerCar.EngineBlown = value; }
			}

			public Network.Thrift.Model.GearboxTuning ActiveTuning
			{
				get { return ThriftPlayerCar.ActiveTuning; }
				set { ThriftPlayerCar.ActiveTuning = value; }
			}
		}

		private readonly Cars cars;
		private readonly List<PlayerCar> items = new List<PlayerCar>();

		public PlayerCars(Cars cars)
		{
			this.cars = cars;
			Thrift = new Network.Thrift.Model.PlayerCars { Items = new List<Network.Thrift.Model.PlayerCar>() };
		}

		public PlayerCars(Cars cars, Network.Thrift.Model.PlayerCars thrift) : this(cars)
		{
			Update(thrift);
		}

		public Network.Thrift.Model.PlayerCars Thrift { get; private set; }

		/// <summary>
		/// The selected car, or the first one when none is selected.
		/// </summary>
		public PlayerCar CurrentCar
		{
			get { return items.FirstOrDefault(c => c.Id == Thrift.CurrentCarId) ?? items.FirstOrDefault(); }
		}

		/// <summary>
		/// Takes the server's list of owned cars in place of the one held.
		/// </summary>
		public void Update(Network.Thrift.Model.PlayerCars thrift)
		{
			Thrift = thrift;
			items.Clear();
			if (thrift.Items != null)
				items.AddRange(thrift.Items.Select(c => new PlayerCar(cars, c)));
		}

		public IEnumerator<PlayerCar> GetEnumerator()
		{
			return items.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
