using NUnit.Framework;
using UnityEngine;
using CarX;
using Model = EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;

/// <summary>
/// The drag race's cars: the race's CarFactory builds each player's car (CarBase.Init: physics template,
/// geometry and wheels, settled on the road), the race launches them as CarBase does and ticks the
/// physics with CarRace's traction control. The stronger car wins; a car whose engine blows
/// (CarRace.Crash, as TwoCarRace does on a blow) loses its drive and falls back.
/// </summary>
public class DragRaceCarsTest : StartedGame
{
	const float QuarterMile = 402.3f;

	PlayerCar Car(int id, short maxTorque)
	{
		var stock = new EVTELIX.Cars.Car(new Model.Car { Id = id, AssetName = "car" + id, ModelName = "car" + id, Details = CarPhysicsTest.Car(maxTorque) });
		Settings.Cars.AddCar(stock);
		return new PlayerCar(Settings.Cars, new Model.PlayerCar { Id = id, CarId = id, Details = CarPhysicsTest.Car(maxTorque) });
	}

	/// <summary>Revs both cars, launches them and ticks until one covers the quarter mile; the tick of each finish.</summary>
	static int[] Race(CarRace[] cars, int crashTick = -1)
	{
		var starts = new Vector3[cars.Length];
		var finish = new int[cars.Length];
		for (int i = 0; i < cars.Length; i++)
		{
			cars[i].StartEngine();
			cars[i].Accelerate = 0.6;
		}
		for (int tick = 0; tick < 50; tick++)
			Simulator.Instance.FixedTick();
		for (int i = 0; i < cars.Length; i++)
		{
			starts[i] = cars[i].FrontLocator.position;
			cars[i].StartAcceleration();
		}
		for (int tick = 1; tick < 3000 && System.Array.IndexOf(finish, 0) >= 0; tick++)
		{
			if (tick == crashTick)
				cars[1].Crash();
			foreach (var car in cars)
				car.UpdateAccelarationAndTractionControl(tick);
			Simulator.Instance.FixedTick();
			for (int i = 0; i < cars.Length; i++)
				if (finish[i] == 0 && (cars[i].FrontLocator.position - starts[i]).magnitude >= QuarterMile)
					finish[i] = tick;
		}
		return finish;
	}

	[Test]
	public void StrongerCarWinsAndABlownEngineFallsBehind()
	{
		var factory = DependencyInjector.Resolve<CarFactory>();
		var player = factory.Car().For(Car(1, 450)).Create<CarDragRace>();
		var opponent = factory.Car().For(Car(2, 250)).SetOpponent(true).Create<CarDragRace>();
		Assert.IsTrue(opponent.IsOpponent);

		int[] finish = Race(new CarRace[] { player, opponent });
		Assert.Greater(finish[0], 0);
		Assert.Less(finish[0], finish[1]);

		var fresh = factory.Car().For(Car(3, 250)).Create<CarDragRace>();
		var blown = factory.Car().For(Car(4, 250)).SetOpponent(true).Create<CarDragRace>();
		finish = Race(new CarRace[] { fresh, blown }, crashTick: 100);
		Assert.IsTrue(blown.Crashed);
		Assert.IsFalse(blown.IsEngineWorks());
		Assert.AreEqual(0, finish[1]);
	}
}
