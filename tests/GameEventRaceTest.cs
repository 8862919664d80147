using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Job 16 from the start: a new player prepares the training event, LoadRace brings up the drag
/// strip with a GameEventRace (TwoCarRace against the opponent the offline server sends). The
/// first press of the accelerator starts the countdown, the player shifts on PERFECT, both cars
/// cross the line, the offline server takes the race and the result screen shows it.
/// </summary>
public class GameEventRaceTest : StartedGame
{
	[Test]
	public void TrainingDragRaceRunsToTheResultScreen()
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
		bool prepared = false;
		events.PrepareRace(training, () => prepared = true, () => Assert.Fail("sync lost"));
		Assert.IsTrue(prepared);
		Settings.Profile.CrossSessionData.LastPlayedEventType = (int)EventType.TRAINING;
		Settings.Profile.PlayerCars.CurrentCar.MapSelectedEventType = EventType.TRAINING;

		uiManager.LoadRace<GameEventRace>(training.RaceTrack);
		Engine.Run(2f);
		Assert.AreEqual("Race" + training.RaceTrack, SceneManager.GetActiveScene().name);
		Assert.IsNotNull(Object.FindObjectOfType<GameEventRace>());
		DragRaceEnvironment strip = DependencyInjector.Resolve<EnvironmentManager>().GetDragRaceEnvironment();
		Assert.IsNotNull(strip.OpponentCar);
		DragHud hud = strip.PlayerController.DragHud;
		Assert.IsTrue(hud.Shown);

		hud.AcceleratorDown();
		int shifts = 0;
		for (int tick = 0; tick < 3000 && !strip.PlayerController.Finished; tick++)
		{
			Engine.Frame(Time.fixedDeltaTime);
			if (hud.RpmGrade == Grade.PERFECT)
			{
				hud.Gear();
				shifts++;
			}
		}
		Assert.IsTrue(strip.PlayerController.Finished);
		Assert.Greater(shifts, 0);
		Assert.IsFalse(strip.PlayerController.EngineBlown);

		Engine.Run(5f);
		Assert.IsNotNull(training.RaceEndResponse);
		var result = uiManager.GetScreen<RaceResultScreenController>();
		Assert.IsNotNull(result);
		Assert.AreEqual((int)EventType.TRAINING, result.Type);
	}
}
