using CarX;
using NUnit.Framework;
using UnityEngine;
using Model = EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;

/// <summary>
/// Trigger messages on the frame loop: the player's race car carries the trigger box CarBase gives
/// it, and a barrier's CrashChecker calls its onCrash once when the launched car drives into it.
/// </summary>
public class CrashCheckerTest : StartedGame
{
	[Test]
	public void LaunchedCarDrivingIntoABarrierCrashesOnce()
	{
		var stock = new EVTELIX.Cars.Car(new Model.Car { Id = 1, AssetName = "car1", ModelName = "car1", Details = CarPhysicsTest.Car(400) });
		Settings.Cars.AddCar(stock);
		var playerCar = new PlayerCar(Settings.Cars, new Model.PlayerCar { Id = 1, CarId = 1, Details = CarPhysicsTest.Car(400) });
		var car = DependencyInjector.Resolve<CarFactory>().Car().For(playerCar).Create<CarDragRace>();
		car.StartEngine();
		car.StartAcceleration();
		Vector3 start = car.transform.position;
		for (int tick = 0; tick < 50; tick++)
			Simulator.Instance.FixedTick();
		Vector3 heading = (car.transform.position - start).normalized;

		var barrier = new GameObject("barrier");
		barrier.transform.position = car.transform.position + heading * 30f;
		barrier.AddComponent<BoxCollider>().size = new Vector3(5f, 5f, 5f);
		int crashes = 0;
		barrier.AddComponent<CrashChecker>().onCrash = () => crashes++;

		for (int tick = 0; tick < 300; tick++)
		{
			car.UpdateAccelarationAndTractionControl(tick);
			Simulator.Instance.FixedTick();
			Engine.Frame(Time.fixedDeltaTime);
			if (tick == 5)
				Assert.AreEqual(0, crashes);
		}
		Assert.AreEqual(1, crashes);
	}
}
