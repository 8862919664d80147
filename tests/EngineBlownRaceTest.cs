using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;
using UnityEngine;

/// <summary>
/// An engine blow from the start: with the over-rev limiter dragged to its top on the tuning
/// screen, a career race held in first gear revs 10% past the stock limiter and the engine blows
/// (EngineBlowRandomizer); the race stops the car and sends a DNF with the blow; the offline server keeps the car blown until the garage
/// repairs it, for its repair cost.
/// </summary>
public class EngineBlownRaceTest : StartedGame
{
	[Test]
	public void BlownEngineEndsTheRaceAndStaysBlown()
	{
		var uiManager = NewPlayerInTheGarage();

		uiManager.GetScreen<VMGarageMain>().Upgrade();
		Engine.Run(1f);
		uiManager.GetScreen<VMUpgradeCategories>().OpenTuning();
		Engine.Run(1f);
		GameObject knob = GameObject.Find("Sliders/SliderItem-0/sliderButton/sliderButton");
		UICamera.Notify(knob, "OnPress", true);
		UICamera.Notify(knob, "OnDrag", new Vector2(500f, 0f));
		UICamera.Notify(knob, "OnPress", false);
		Engine.Run(1f);
		uiManager.GetScreen<TuningScreenController>().OnBackPressed();
		Engine.Run(1f);
		uiManager.GetScreen<Alert>().OnPositivePressed();
		Engine.Run(3f);
		Assert.AreEqual(8140, Settings.Profile.PlayerCars.CurrentCar.ActiveTuning.OverRevLimiter);
		uiManager.GetScreen<VMUpgradeCategories>().OnBackPressed();
		Engine.Run(2f);
		OpenTheMap();
		for (float t = 0f; t < 10f && uiManager.GetScreen<VMMapPanel>() == null; t += 0.1f)
			Engine.Run(0.1f);
		uiManager.GetScreen<VMMapPanel>().OnPinClick(EventType.CAREER);
		Engine.Run(2f);
		GameEvent career = Settings.Profile.PlayerCars.CurrentCar.FindEventByType(EventType.CAREER);
		uiManager.GetScreen<MapMainScreenController>().Race();
		for (float t = 0f; t < 20f && Object.FindObjectOfType<GameEventRace>() == null; t += 0.1f)
			Engine.Run(0.1f);
		Engine.Run(2f);
		DragRaceEnvironment strip = DependencyInjector.Resolve<EnvironmentManager>().GetDragRaceEnvironment();
		strip.PlayerController.DragHud.AcceleratorDown();
		for (int tick = 0; tick < 3000 && career.RaceEndResponse == null; tick++)
			Engine.Frame(Time.fixedDeltaTime);

		Assert.IsNotNull(career.RaceEndResponse);
		Assert.IsTrue(strip.PlayerController.EngineBlown);
		Assert.IsTrue(Settings.Profile.PlayerCars.CurrentCar.EngineBlown);
		Assert.AreEqual(EVTELIX.OfflineSettings.ENGINE_BLOWN_REPAIR_COST, Settings.Profile.PlayerCars.CurrentCar.ThriftPlayerCar.EngineBlownRepairCost);
	}
}
