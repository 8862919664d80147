using System.Linq;
using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Through the start's own wiring: a new player logs in, lands in the Garage scene and
/// goes on to the garage hub; with a second car bought from the offline server, the arrows switch
/// the car on the podium and the car list opens, a tap on a car choosing it. The preview starts the car's engine on the
/// podium and revs it while the accelerator is held.
/// </summary>
public class GarageTests : StartedGame
{
	[Test]
	public void GarageShowsThePlayersCarSwitchesCarsAndOpensTheCarList()
	{
		DependencyInjector.Resolve<LoginManager>().RegisterPlayerAndLogin(null);
		Engine.Run(2f);
		Assert.AreEqual("Garage", SceneManager.GetActiveScene().name);
		var uiManager = DependencyInjector.Resolve<UIManager>();
		uiManager.GetScreen<FirstCarController>().OnOkPressed();
		Engine.Run(2f);

		var garage = uiManager.GetScreen<VMGarageMain>();
		var environment = DependencyInjector.Resolve<EnvironmentManager>().GetAbstractGarageEnvironment();
		var starter = Settings.Profile.PlayerCars.CurrentCar;
		Assert.IsNotNull(garage);
		Assert.AreSame(starter, environment.CurrentPlayerCar);

		var second = DependencyInjector.Resolve<OfflineModeManager>().getStockCar("bmw_m4");
		DependencyInjector.Resolve<EVTELIX.Network.Client>().PurchaseCar(new Price(), second.Id, null, r => { }, e => Assert.Fail(e.ToString()));
		garage.SwitchRight();
		Engine.Run(2f);
		Assert.AreEqual(second.Id, Settings.Profile.PlayerCars.CurrentCar.CarId);
		Assert.AreSame(Settings.Profile.PlayerCars.CurrentCar, environment.CurrentPlayerCar);
		// The top bar the hub shows names the car on the podium.
		Assert.AreEqual(Settings.Profile.PlayerCars.CurrentCar.ModelName, N2ORootContext.GetContext<NDataTopCarInfo>().CarName);
		garage.SwitchLeft();
		Engine.Run(2f);
		Assert.AreSame(starter, environment.CurrentPlayerCar);

		garage.CarsList();
		Engine.Run(1f);
		var list = uiManager.GetScreen<VMCarsList>();
		Assert.IsNotNull(list);
		Assert.IsNull(uiManager.GetScreen<VMGarageMain>());
		// The list's rows are the player's cars, the current one first; a tap on the second makes it current.
		list.transform.Find("CarsList/Car 1").gameObject.SendMessage("OnClick");
		Engine.Run(2f);
		Assert.AreEqual(second.Id, Settings.Profile.PlayerCars.CurrentCar.CarId);
		Assert.AreSame(Settings.Profile.PlayerCars.CurrentCar, environment.CurrentPlayerCar);
	}

	[Test]
	public void PreviewStartsAndRevsTheEngine()
	{
		var uiManager = DependencyInjector.Resolve<UIManager>();
		uiManager.GetScreen<VMNoProfileScreen>().OnNewPlayerPressed();
		Engine.Run(2f);
		uiManager.GetScreen<FirstCarController>().OnOkPressed();
		Engine.Run(2f);

		uiManager.GetScreen<VMGarageMain>().PreviewCar();
		Engine.Run(1f);
		var preview = uiManager.GetScreen<CarPreviewController>().GetComponentInChildren<CarPreview>(true);
		preview.OnStartEnginePressed();
		// The sound is off in a new player's options: the game asks to turn it on first.
		if (uiManager.GetScreen<Alert>() != null)
			uiManager.GetScreen<Alert>().OnPositivePressed();
		Engine.Run(2f);
		var car = DependencyInjector.Resolve<EnvironmentManager>().GetAbstractGarageEnvironment().CurrentCar;
		float idle = car.Rpm;
		preview.OnAccelPress();
		Engine.Run(1f);
		Assert.Greater(car.Rpm, idle + 1000f);
		preview.OnAccelRelease();

		uiManager.GetScreen<CarPreviewController>().OnBackPressed();
		Engine.Run(1f);
		Assert.IsNull(uiManager.GetScreen<CarPreviewController>());
		Assert.IsNotNull(uiManager.GetScreen<VMGarageMain>());

		// Opened again, the preview starts and revs the engine again.
		uiManager.GetScreen<VMGarageMain>().PreviewCar();
		Engine.Run(1f);
		preview = uiManager.GetScreen<CarPreviewController>().GetComponentInChildren<CarPreview>(true);
		preview.OnStartEnginePressed();
		Engine.Run(2f);
		float before = car.Rpm;
		preview.OnAccelPress();
		Engine.Run(1f);
		Assert.Greater(car.Rpm, before + 500f);
	}
}
