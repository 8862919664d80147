using System.Linq;
using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;
using UnityEngine;

/// <summary>
/// Job 12 through the start's own wiring: with gearbox tuning unlocked, the player opens the
/// tuning from the upgrade categories, moves the final drive, goes back and confirms the save:
/// the offline server keeps the edited tuning as the car's active one.
/// </summary>
public class TuningTests : StartedGame
{
	[Test]
	public void EditedFinalDriveIsSavedOnConfirmedBack()
	{
		DependencyInjector.Resolve<LoginManager>().RegisterPlayerAndLogin(null);
		Engine.Run(2f);
		var uiManager = DependencyInjector.Resolve<UIManager>();
		uiManager.GetScreen<FirstCarController>().OnOkPressed();
		Engine.Run(2f);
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

		screen.OnBackPressed();
		Engine.Run(1f);
		uiManager.GetScreen<Alert>().OnPositivePressed();
		Engine.Run(3f);
		Assert.AreEqual(edited, car.ActiveTuning.FinalDrive);
		Assert.IsNotNull(uiManager.GetScreen<VMUpgradeCategories>());
	}
}
