using System.Linq;
using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Job 7 through the start's own wiring: a new player logs in, lands in the Garage scene and
/// goes on to the garage hub; with a second car bought from the offline server, the arrows switch
/// the car on the podium and the car list opens.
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
		garage.SwitchLeft();
		Engine.Run(2f);
		Assert.AreSame(starter, environment.CurrentPlayerCar);

		garage.CarsList();
		Engine.Run(1f);
		Assert.IsNotNull(uiManager.GetScreen<VMCarsList>());
		Assert.IsNull(uiManager.GetScreen<VMGarageMain>());
	}
}
