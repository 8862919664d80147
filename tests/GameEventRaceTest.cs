using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// From the start: a new player prepares the training event, LoadRace brings up the drag
/// strip with a GameEventRace (TwoCarRace against the opponent the offline server sends). The
/// first press of the accelerator starts the countdown, the player shifts on PERFECT, both cars
/// cross the line, the offline server takes the race and the result screen shows it; Race
/// shows the blueprint it won, and OK leads on to the map.
/// </summary>
public class GameEventRaceTest : StartedGame
{
	[Test]
	public void TrainingDragRaceRunsToTheResultScreen()
	{
		var uiManager = NewPlayerInTheGarage();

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

		var result = RunUntil(() => uiManager.GetScreen<VMResultScreen>(), 10f);
		Assert.IsNotNull(training.RaceEndResponse);
		// The race's end is reported to the analytics (FlurryEvents).
		Assert.IsTrue(FlurryAnalytics.Instance().Events.Exists(e => e.Key == FlurryEvents.Race_Finished_Training));
		Assert.AreSame(training, result.gameEvent);
		var main = RunUntil(() => uiManager.GetScreen<VMResultScreenMain>(), 2f);
		Assert.AreEqual(result.playerStatistics.Winner.ToString(), main.transform.Find("Label-Winner").GetComponent<UILabel>().text);
		Assert.AreEqual(result.playerStatistics.ServerTime.ToLocalizedSec(noSec: true), main.transform.Find("Label-PlayerTime").GetComponent<UILabel>().text);

		// Race shows what the race won (the training's blueprint), and OK goes on to the map.
		result.OnRacePressed();
		var awards = RunUntil(() => uiManager.GetScreen<VMRaceAwardsScreen>(), 2f);
		Assert.IsNotEmpty(result.playerStatistics.CollectedBlueprintItems);
		RunUntil(() => Object.FindObjectOfType<AbstractItemSubcontroller>(), 2f);
		awards.OnBlueprintsOkPressed();
		RunUntil(() => uiManager.GetScreen<MapMainScreenController>(), 10f);
		Assert.IsNull(uiManager.GetScreen<VMResultScreen>());
	}

	/// <summary>
	/// The career from the map: its pin selects it, Race loads the strip, the AI replays the
	/// recording the offline start handed it, and the player's car changes gear only when the player
	/// shifts. Kept in first, the race is lost; back on the map, shifting on each PERFECT wins the
	/// second, which shows the opponent's time as the same run crossed the line in the first, and
	/// its maintenance view totals the race's upkeep and crash repair.
	/// </summary>
	[Test]
	public void CareerFromTheMapIsLostInFirstAndWonShifting()
	{
		var uiManager = NewPlayerInTheGarage();
		OpenTheMap();
		GameEvent career = Settings.Profile.PlayerCars.CurrentCar.FindEventByType(EventType.CAREER);
		int crossed = 0;
		foreach (bool shift in new[] { false, true })
		{
			RaceTheCareer(uiManager);
			VMResultScreen result = DragToTheResult(shift);
			Assert.IsNotEmpty(career.RaceStartResponse.OpponentGame.RaceDetails.GearFrames);
			DragRaceEnvironment strip = DependencyInjector.Resolve<EnvironmentManager>().GetDragRaceEnvironment();
			Assert.AreEqual(shift, strip.PlayerCar.Gear > 1, "the car shifts only when the player does");
			Assert.Greater(strip.OpponentCar.Gear, 1);
			Assert.AreEqual(shift, result.playerStatistics.Winner);
			if (shift)
				break;
			crossed = career.RaceStartResponse.OpponentGame.RaceDetails.RaceTime;
			result.OnRacePressed();
			Engine.Run(3f);
			RunUntil(() => uiManager.GetScreen<VMRaceAwardsScreen>(), 3f).OnBlueprintsOkPressed();
			Engine.Run(4f);
		}
		RunUntil(() => uiManager.GetScreen<VMResultScreenMain>(), 2f);
		Assert.AreEqual((crossed / 1000f).ToLocalizedSec(noSec: true), N2ORootContext.GetContext<NDataResults>().OpponentData.PlayerTime);
		DependencyInjector.Resolve<UIManager>().GetScreen<VMResultScreen>().OnMaintenencePressed();
		var maintenance = RunUntil(() => uiManager.GetScreen<VMResultScreenMaintenance>(), 2f);
		Engine.Run(1f);
		Assert.AreEqual("30", maintenance.transform.Find("Label-Total").GetComponent<UILabel>().text);
	}

	/// <summary>
	/// The career won shifting: the player crosses the line first, and the result shows the
	/// opponent's time, the one its recorded run makes over the distance, slower than the player's;
	/// Stats opens the race's stats view. Back on the map, the briefing shows the career's next race.
	/// </summary>
	[Test]
	public void WonCareerShowsTheOpponentsRecordedTime()
	{
		var uiManager = NewPlayerInTheGarage();
		OpenTheMap();
		RaceTheCareer(uiManager);
		VMResultScreen result = DragToTheResult();
		Assert.IsTrue(result.playerStatistics.Winner);
		var main = RunUntil(() => uiManager.GetScreen<VMResultScreenMain>(), 2f);
		float recorded = Settings.Profile.PlayerCars.CurrentCar.FindEventByType(EventType.CAREER).RaceStartResponse.OpponentGame.RaceDetails.RaceTime / 1000f;
		Assert.Greater(recorded, result.playerStatistics.ServerTime);
		Assert.AreEqual(recorded.ToLocalizedSec(noSec: true), main.transform.Find("Label-OpponentTime").GetComponent<UILabel>().text);
		result.OnStatsPressed();
		RunUntil(() => uiManager.GetScreen<VMResultScreenStats>(), 2f);
		result.OnRacePressed();
		RunUntil(() => uiManager.GetScreen<VMRaceAwardsScreen>(), 3f).OnBlueprintsOkPressed();
		var briefing = RunUntil(() => uiManager.GetScreen<MapBriefingCareerController>(), 10f);
		Assert.AreEqual("labelRaceNumber 2", System.Array.Find(briefing.GetComponentsInChildren<UILabel>(), l => l.name == "raceLabel").text);
	}

	/// <summary>
	/// A stall as the race decides it: right after the launch the player shifts straight to top
	/// gear, the clutch bites and lugs the engine below its idle until it stalls; the race reports
	/// the stall and the result screen shows its engine-stalled view.
	/// </summary>
	[Test]
	public void CareerShiftedToTopGearAtTheLaunchStalls()
	{
		var uiManager = NewPlayerInTheGarage();
		OpenTheMap();
		RaceTheCareer(uiManager);
		RunUntil(() => Object.FindObjectOfType<GameEventRace>(), 20f);
		Engine.Run(2f);
		DragRaceEnvironment strip = DependencyInjector.Resolve<EnvironmentManager>().GetDragRaceEnvironment();
		DragHud hud = strip.PlayerController.DragHud;
		hud.AcceleratorDown();
		for (int tick = 0; tick < 2000 && uiManager.GetScreen<VMResultScreen>() == null; tick++)
		{
			Engine.Frame(Time.fixedDeltaTime);
			if (strip.PlayerCar.CarX.SpeedKmh > 5f && strip.PlayerCar.Gear == 1)
				for (int gear = 1; gear < strip.PlayerCar.NumGears; gear++)
					hud.Gear();
		}
		Assert.IsTrue(strip.PlayerController.EngineStalled);
		RunUntil(() => uiManager.GetScreen<VMResultScreenEngineStalled>(), 5f);
	}

	/// <summary>The career pin, its briefing (the award a win pays), and Race.</summary>
	static void RaceTheCareer(UIManager uiManager)
	{
		RunUntil(() => uiManager.GetScreen<VMMapPanel>(), 10f).OnPinClick(EventType.CAREER);
		Engine.Run(2f);
		var briefing = RunUntil(() => uiManager.GetScreen<MapBriefingCareerController>(), 2f);
		// The briefing's award for a win is what the race end pays (100).
		Assert.AreEqual("100", System.Array.Find(briefing.GetComponentsInChildren<UILabel>(), l => l.name == "REWARD_CASH").text);
		uiManager.GetScreen<MapMainScreenController>().Race();
		Engine.Run(2f);
	}

	/// <summary>Runs frames until what returns is there, for at most the seconds given.</summary>
	static T RunUntil<T>(System.Func<T> what, float seconds) where T : class
	{
		for (float t = 0f; t < seconds && what() == null; t += 0.1f)
			Engine.Run(0.1f);
		T found = what();
		Assert.IsNotNull(found, typeof(T).Name);
		return found;
	}
}
