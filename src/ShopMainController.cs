using EVTELIX.Network.Thrift.Model;
using Car = EVTELIX.Cars.Car;
using UnityEngine;

/// <summary>
/// The car dealership of the Shop scene: the shop's cars under the shared filter as tiles, the
/// selected car's info, and buying it for credits or for gold; without the money the funds
/// dialogs open. A bought car becomes the current one and the garage loads; back loads the garage. The loading view the scene came behind goes once it starts.
/// </summary>
public class ShopMainController : ScreenController
{
	/// <summary>
	/// The dealership's filter, which the screens sending the player here set first.
	/// </summary>
	public static ShopFilter Filter
	{
		get { return DependencyInjector.Resolve<ShopFilter>(); }
	}

	[Inject]
	private PurchaseManager purchaseManager;

	[SerializeField]
	private ShopTilesListController tilesList;

	[SerializeField]
	private ShopCarInfoSubcontroller carInfo;

	protected override void OnStart()
	{
		tilesList.OnCarSelected += OnCarSelected;
		tilesList.Init();
		tilesList.SelectFirst();
		uiManager.Loading.Hide();
	}

	private void OnCarSelected(CustomCar car)
	{
		carInfo.Init(car.Car, car.CustomBuild);
	}

	public void BuyForCredits()
	{
		Buy(false);
	}

	public void BuyForGold()
	{
		Buy(true);
	}

	private void Buy(bool premium)
	{
		if (tilesList.SelectedData == null) return;
		Car car = tilesList.SelectedData.Car;
		if (!purchaseManager.IsPurchasable(car, premium)) return;

		Price price = premium ? new Price { PremiumAmount = car.PurchasePrice.PremiumAmount } : new Price { Amount = car.PurchasePrice.Amount };
		if (!price.IsEnough(Settings.Profile))
		{
			if (premium)
				uiManager.Open<NotEnoughPremiumController>();
			else
				uiManager.Open<NotEnoughFundsController>();
			return;
		}

		UIManager.InputLock inputLock = uiManager.LockInput();
		purchaseManager.PurchaseCar(car, car.ModelName, price, playerCar =>
		{
			inputLock.Unlock();
			Settings.Profile.PlayerCars.CurrentCar = playerCar;
			uiManager.LoadScene<VMGarageMain>("Garage");
		}, inputLock.Unlock);
	}

	public override void OnBackPressed()
	{
		uiManager.LoadScene<VMGarageMain>("Garage");
	}
}
