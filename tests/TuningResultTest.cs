using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;
using UnityEngine;

/// <summary>
/// Job 13's results from the start: a tuning test run alone on the strip (no earlier run to race)
/// ends on the tuning result screen with the run's time and shift stats; back returns to the
/// garage's tuning screen.
/// </summary>
public class TuningResultTest : StartedGame
{
	[Test]
	public void TuningRunShowsItsTimeAndBackReturnsToTuning()
	{
		DependencyInjector.Resolve<LoginManager>().RegisterPlayerAndLogin(null);
		Engine.Run(2f);
		var uiManager = DependencyInjector.Resolve<UIManager>();
		uiManager.GetScreen<FirstCarController>().OnOkPressed();
		Engine.Run(2f);

		// As the tuning test screen hands them over: the distance and the tuned car.
		RaceTuning.testDistance = Distance.DISTANCE_1_8;
		RaceTuning.testCarDetails = Settings.Profile.PlayerCars.CurrentCar.Details;
		RaceTuning.testOpponentGame = null;
		uiManager.LoadRace<RaceTuningAlone>();
		var strip = RunUntil(() => DependencyInjector.Resolve<EnvironmentManager>().GetDragRaceEnvironment(), 5f);
		var hud = RunUntil(() => strip.PlayerController != null && strip.PlayerController.DragHud != null && strip.PlayerController.DragHud.Shown ? strip.PlayerController.DragHud : null, 5f);

		hud.AcceleratorDown();
		for (int tick = 0; tick < 3000 && !strip.PlayerController.Finished; tick++)
		{
			Engine.Frame(Time.fixedDeltaTime);
			if (hud.RpmGrade == Grade.PERFECT)
				hud.Gear();
		}
		Assert.IsTrue(strip.PlayerController.Finished);

		var result = RunUntil(() => uiManager.GetScreen<VMTuningResultScreenAlone>(), 5f);
		RunUntil(() => uiManager.GetScreen<VMResultScreenStats>(), 2f);
		var shown = N2ORootContext.GetContext<NDataResults>();
		Assert.IsTrue(shown.IsStats);
		Assert.AreEqual(result.playerStatistics.ClientTime.ToLocalizedSec(3, false), shown.PlayerData.PlayerTime);
		Assert.Greater(result.playerStatistics.ClientTime, 0f);

		result.OnBackPressed();
		RunUntil(() => uiManager.GetScreen<TuningScreenController>(), 10f);
		Assert.AreEqual("Garage", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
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
