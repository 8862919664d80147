using NUnit.Framework;
using UnityEngine;
using CarX;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;

/// <summary>
/// The drag race's player: the HUD's accelerator first starts the countdown (FirstAccelCallback), launch
/// control holds the revs at the optimal launch rpm, a gear press shifts up and is graded by the
/// rpm it came at, and a blown engine ends the player's race.
/// </summary>
public class DragPlayerControllerTest : StartedGame
{
	static void Tick(int ticks)
	{
		for (int i = 0; i < ticks; i++)
		{
			Engine.Frame(Time.fixedDeltaTime);
			Simulator.Instance.FixedTick();
		}
	}

	[Test]
	public void CountdownLaunchAndGradedShifts()
	{
		var stock = new EVTELIX.Cars.Car(new Car { Id = 1, AssetName = "car1", ModelName = "car1", Details = CarPhysicsTest.Car(400) });
		Settings.Cars.AddCar(stock);
		var playerCar = new PlayerCar(Settings.Cars, new EVTELIX.Network.Thrift.Model.PlayerCar { Id = 1, CarId = 1, Details = CarPhysicsTest.Car(400) });
		var car = DependencyInjector.Resolve<CarFactory>().Car().For(playerCar).Create<CarDragRace>();

		var hud = new GameObject("Hud").AddComponent<DragHud>();
		var controller = new GameObject("PlayerController").AddComponent<DragPlayerController>();
		controller.DragHud = hud;
		int countdowns = 0;
		controller.FirstAccelCallback = () => { countdowns++; controller.PrepareCountdown(); };
		car.StartEngine();
		controller.InitController(car, playerCar.StockCar.Details.RevLimiter, null, Distance.DISTANCE_1_4, Surface.ASPHALT);
		Assert.IsTrue(hud.Shown);

		hud.AcceleratorDown();
		Assert.AreEqual(1, countdowns);
		Assert.IsFalse(controller.LaunchPressed);
		Tick(100);
		Assert.AreEqual(100, controller.CurrentFixedTick);
		Assert.Less(Mathf.Abs(car.Rpm - controller.OptimalLaunchRpm), controller.OptimalLaunchWidthInRpm);
		hud.AcceleratorDown();
		Assert.AreEqual(1, countdowns);
		Assert.IsTrue(controller.LaunchPressed);

		controller.StartRace();
		car.StartAcceleration();
		int ticks = 0;
		while (hud.RpmGrade != Grade.PERFECT && ticks++ < 500)
		{
			car.UpdateAccelarationAndTractionControl(ticks);
			Tick(1);
		}
		int gear = car.Gear;
		hud.Gear();
		Assert.AreEqual(Grade.PERFECT, controller.ShiftGradeOnLastGearShift);
		Assert.AreEqual(gear + 1, car.Gear);
		// Right after a shift the revs are low: shifting again is bad.
		Tick(10);
		hud.Gear();
		Assert.AreEqual(Grade.BAD, controller.ShiftGradeOnLastGearShift);
		Assert.IsFalse(controller.IsEnded);

		car.Crash();
		Assert.IsTrue(controller.EngineBlown);
		Assert.IsTrue(controller.IsEnded);
	}
}
