using NUnit.Framework;
using UnityEngine;
using Model = EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;

/// <summary>
/// The drift race's start: the offline drift config's scene for the track gives the start point, and the
/// drift car is put there at rest, as TwoCarDriftRace.StartRace puts the cars.
/// </summary>
public class DriftStartTest : StartedGame
{
	[Test]
	public void DriftCarRestartsAtTheOfflineSceneStartPoint()
	{
		var drift = new OfflineDriftManager();
		DependencyInjector.Inject(drift);
		Settings.Config.DriftConfig = drift.CreateDriftConfig();
		Model.DriftScene scene = drift.GetScene(Model.RaceTrack.DockDay);
		Model.DriftRaceCarPoint start = drift.GetCarStartPoint(scene, Model.DriftRacePointId.POINT_1);

		var stock = new EVTELIX.Cars.Car(new Model.Car { Id = 1, AssetName = "car1", ModelName = "car1", Details = CarPhysicsTest.Car(400) });
		Settings.Cars.AddCar(stock);
		var playerCar = new PlayerCar(Settings.Cars, new Model.PlayerCar { Id = 1, CarId = 1, Details = CarPhysicsTest.Car(400) });
		var car = DependencyInjector.Resolve<CarFactory>().Car().For(playerCar).Create<CarDriftRace>();
		car.Restart(start.Position.ToVector3(), Quaternion.Euler(start.EulerAngles.ToVector3()));

		Assert.AreEqual(new Vector3(-90, 10, -375), car.transform.position);
		Assert.AreEqual(0f, car.SpeedKMH, 0.01f);
		car.Handbrake = 1f;
		Assert.AreEqual(1f, car.CarX.Brake);
	}
}
