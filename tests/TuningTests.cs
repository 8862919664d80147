using System.Linq;
using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;
using UnityEngine;

/// <summary>
/// Through the start's own wiring: with gearbox tuning unlocked, the player opens the
/// tuning from the upgrade categories, moves the final drive, goes back and confirms the save:
/// the offline server keeps the edited tuning as the car's active one. A preset saved in a slot
/// loads back from that slot.
/// </summary>
public class TuningTests : StartedGame
{
	[Test]
	public void EditedFinalDriveIsSavedOnConfirmedBack()
	{
		var uiManager = NewPlayerInTheGarage();
		var locks = Settings.Profile.Locks;
		if (locks.UnlockedContent == null)
			locks.UnlockedContent = new Thrift.Collections.THashSet<UnlockableContent>();
		locks.UnlockedContent.Add(UnlockableContent.GEARBOX_TUNING);

		uiManager.GetScreen<VMGarageMain>().Upgrade();
		Engine.Run(1f);
		uiManager.GetScreen<VMUpgradeCategories>().OpenTuning();
		Engine.Run(1f);
		var screen = uiManager.GetScreen<TuningScreenController>();
		Assert.IsNotNull(screen);

		var car = Settings.Profile.PlayerCars.CurrentCar;
		var tuning = N2ORootContext.FindContext<NDataTuning>();
		NDataTuningSlider finalDrive = tuning.SlidersList.Items.First(slider => slider.SliderName == Localization.Get("labelFinalDrive"));
		int edited = finalDrive.ValueCurrent.Value - 100;
		finalDrive.ValueCurrent.Value = edited;
		Assert.IsTrue(tuning.IsAnyChanged);

		// The top bar's back is the tuning screen's.
		uiManager.GetScreen<VMTopCarInfo>().Back();
		Engine.Run(1f);
		uiManager.GetScreen<Alert>().OnPositivePressed();
		Engine.Run(3f);
		Assert.AreEqual(edited, car.ActiveTuning.FinalDrive);
		Assert.IsNotNull(uiManager.GetScreen<VMUpgradeCategories>());
	}
	[Test]
	public void APresetSavedInASlotLoadsBackFromThatSlot()
	{
		var uiManager = NewPlayerInTheGarage();
		// A second car bought: the saves below keep it.
		DependencyInjector.Resolve<EVTELIX.Network.Client>().PurchaseCar(new Price(), DependencyInjector.Resolve<OfflineModeManager>().getStockCar("bmw_m4").Id, null, r => { }, e => Assert.Fail(e.ToString()));
		var starter = Settings.Profile.PlayerCars.CurrentCar.Id;
		uiManager.GetScreen<VMGarageMain>().Upgrade();
		Engine.Run(1f);
		uiManager.GetScreen<VMUpgradeCategories>().OpenTuning();
		Engine.Run(1f);
		var tuning = N2ORootContext.FindContext<NDataTuning>();
		NDataTuningSlider finalDrive = tuning.SlidersList.Items.First(slider => slider.SliderName == "labelFinalDrive");
		int edited = finalDrive.ValueCurrent.Value - 100;
		finalDrive.ValueCurrent.Value = edited;
		uiManager.GetScreen<TuningScreenController>().Presets();
		Engine.Run(1f);
		var presets = uiManager.GetScreen<VMTuningPresets>();

		// The test slot takes no save.
		presets.SelectPreset(GearboxTuningPreset.TEST);
		presets.SavePreset();
		Engine.Run(1f);
		Assert.IsNull(uiManager.GetScreen<Alert>());

		presets.SelectPreset(GearboxTuningPreset.A_1_2);
		presets.SavePreset();
		Engine.Run(1f);
		uiManager.GetScreen<Alert>().OnPositivePressed();
		Engine.Run(2f);
		var car = Settings.Profile.PlayerCars.CurrentCar;
		Assert.AreEqual(car.TuningPresets.Keys.Single(), GearboxTuningPreset.A_1_2);
		Assert.IsNotNull(tuning.Presets.A12.Tuning);
		Assert.IsNull(tuning.Presets.A18.Tuning);

		finalDrive.ValueCurrent.Value = edited + 50;
		presets.SelectPreset(GearboxTuningPreset.A_1_2);
		presets.LoadPreset();
		Engine.Run(1f);
		uiManager.GetScreen<Alert>().OnPositivePressed();
		Engine.Run(2f);
		Assert.AreEqual(edited, tuning.SlidersList.Items.First(slider => slider.SliderName == "labelFinalDrive").ValueCurrent.Value);

		// Back, with the loaded tuning saved as the car's.
		uiManager.GetScreen<TuningScreenController>().OnBackPressed();
		Engine.Run(1f);
		uiManager.GetScreen<Alert>().OnPositivePressed();
		Engine.Run(3f);
		Assert.AreEqual(edited, car.ActiveTuning.FinalDrive);
		Assert.IsNotNull(uiManager.GetScreen<VMUpgradeCategories>());
		Assert.AreEqual(2, Settings.Profile.PlayerCars.Count);
		Assert.AreEqual(starter, Settings.Profile.PlayerCars.CurrentCar.Id);
	}
}
