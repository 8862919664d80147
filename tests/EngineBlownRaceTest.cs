using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;
using UnityEngine;

/// <summary>
/// Job 16's engine blow from the start: the player's engine blows mid-race, the race stops the car
/// and sends a DNF with the blow; the offline server keeps the car blown until the garage
/// repairs it, for its repair cost.
/// </summary>
public class EngineBlownRaceTest : StartedGame
{
	[Test]
	public void BlownEngineEndsTheRaceAndStaysBlown()
	{
		DependencyInjector.Resolve<LoginManager>().RegisterPlayerAndLogin(null);
		Engine.Run(2f);
		var uiManager = DependencyInjector.Resolve<UIManager>();
		uiManager.GetScreen<FirstCarController>().OnOkPressed();
		Engine.Run(2f);

		var events = DependencyInjector.Resolve<GameEventManager>();
		events.LoadEventsForCurrentCar();
		Engine.Run(1f);
		GameEvent training = Settings.Profile.PlayerCars.CurrentCar.FindEventByType(EventType.TRAINING);
		training.ManualDistance = Distance.DISTANCE_1_8;
		events.PrepareRace(training, () => { }, () => Assert.Fail("sync lost"));
		Settings.Profile.CrossSessionData.LastPlayedEventType = (int)EventType.TRAINING;
		Settings.Profile.PlayerCars.CurrentCar.MapSelectedEventType = EventType.TRAINING;
		uiManager.LoadRace<GameEventRace>(training.RaceTrack);
		Engine.Run(2f);
		DragRaceEnvironment strip = DependencyInjector.Resolve<EnvironmentManager>().GetDragRaceEnvironment();
		DragHud hud = strip.PlayerController.DragHud;
		hud.AcceleratorDown();
		for (int tick = 0; tick < 300; tick++)
		{
			Engine.Frame(Time.fixedDeltaTime);
			if (hud.RpmGrade == Grade.PERFECT)
				hud.Gear();
		}
		Assert.IsFalse(strip.PlayerController.Finished);
		strip.PlayerCar.Crash();
		for (float t = 0f; t < 10f && training.RaceEndResponse == null; t += 0.1f)
			Engine.Run(0.1f);

		Assert.IsNotNull(training.RaceEndResponse);
		Assert.IsTrue(strip.PlayerController.EngineBlown);
		Assert.IsTrue(Settings.Profile.PlayerCars.CurrentCar.EngineBlown);
		Assert.AreEqual(EVTELIX.OfflineSettings.ENGINE_BLOWN_REPAIR_COST, Settings.Profile.PlayerCars.CurrentCar.ThriftPlayerCar.EngineBlownRepairCost);
	}
}
