using System.Linq;
using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;
using UnityEngine;

/// <summary>
/// Through the start's own wiring: from the gearbox tuning the player starts a test run
/// over an eighth of a mile with a shorter final drive; alone on the strip (no recorded opponent
/// yet), the run is driven to the line, its result shows its time and shifts, the car's test
/// history keeps it, and back returns to the tuning.
/// </summary>
public class TuningTestRunTests : StartedGame
{
	[Test]
	public void TestRunWithTheEditedGearboxIsRecorded()
	{
		var uiManager = NewPlayerInTheGarage();
		Settings.Profile.Locks.UnlockedContent = new Thrift.Collections.THashSet<UnlockableContent> { UnlockableContent.GEARBOX_TUNING };
		uiManager.GetScreen<VMGarageMain>().Upgrade();
		Engine.Run(1f);
		uiManager.GetScreen<VMUpgradeCategories>().OpenTuning();
		Engine.Run(1f);
		var finalDrive = N2ORootContext.FindContext<NDataTuning>().SlidersList.Items.First();
		int edited = finalDrive.ValueCurrent.Value + 200;
		finalDrive.ValueCurrent.Value = edited;

		uiManager.GetScreen<TuningScreenController>().Test();
		Engine.Run(1f);
		uiManager.GetScreen<VMTuningTest>().SelectDistance("DISTANCE_1_8");
		Engine.Run(2f);
		var race = Object.FindObjectOfType<RaceTuningAlone>();
		Assert.IsNotNull(race);
		Assert.AreEqual(edited, RaceTuning.testCarDetails.FinalDrive);

		DragRaceEnvironment strip = DependencyInjector.Resolve<EnvironmentManager>().GetDragRaceEnvironment();
		DragHud hud = strip.PlayerController.DragHud;
		hud.AcceleratorDown();
		for (int tick = 0; tick < 3000 && !strip.PlayerController.Finished; tick++)
		{
			Engine.Frame(Time.fixedDeltaTime);
			if (hud.RpmGrade == Grade.PERFECT)
				hud.Gear();
		}
		Assert.IsTrue(strip.PlayerController.Finished);
		Engine.Run(3f);
		var result = uiManager.GetScreen<VMTuningResultScreenAlone>();
		Assert.IsNotNull(result);
		Assert.IsNotNull(uiManager.GetScreen<VMResultScreenStats>());
		// It shows the run's time and the eighth mile's marks, 60 ft the first, 330 ft the last.
		Assert.AreEqual(result.playerStatistics.ClientTime.ToLocalizedSec(3, false), result.transform.Find("Label-PlayerTime").GetComponent<UILabel>().text);
		Assert.AreEqual(Distance.DISTANCE_60FT.Localize(), result.transform.Find("Label-Distance1").GetComponent<UILabel>().text);
		Assert.AreEqual(result.playerStatistics.GetDistanceDataTimeString(Distance.DISTANCE_330FT), result.transform.Find("Label-Time3").GetComponent<UILabel>().text);
		var history = Settings.Profile.GetTuningTestRaces(Settings.Profile.PlayerCars.CurrentCar.Id);
		// The run's total time is the one its result shows (not -1, the time of a mark not passed).
		Assert.AreEqual(result.playerStatistics.ClientTime, history.GetBest(Distance.DISTANCE_1_8).GetTime(Distance.DISTANCE_1_8));

		// Back from the result returns to the gearbox tuning, in the garage.
		result.OnBackPressed();
		Engine.Run(3f);
		Assert.IsNotNull(uiManager.GetScreen<TuningScreenController>());
	}
}
