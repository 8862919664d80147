/*
 * View-model for the list of the player's cars, shown on top of the garage scene. On start it
 * makes sure there is a list context, refills it when its size no longer matches the profile, and
 * subscribes to thumbnail renders and selection changes. Selecting a car, from the list or the
 * arrows, writes it to the profile as the current car and loads it into the garage environment.
 * The car loads between a fade in and a fade out of the indicator. While it loads, the Loading
 * flag locks the list selection and hides the switch buttons. OnCarLoaded releases the flag after
 * the loading screen closes. Back leads to the garage, or from the disassemble state through a
 * loading screen to the map.
 */
using System;
using System.Collections;
using Car = EVTELIX.Cars.Car;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

public class VMCarsList : ViewModelWithContextAbstract
{
	[Inject]
	private MechanicManager mechanicManager;
	
	[Inject]
	private EnvironmentManager garageManager;

	[Inject]
	 private CarThumbnailRenderer carThumbmnailRenderer;

	[Inject]
	private ApplicationEventDispatcher appEventDispatcher;

	[Inject]
	private MarketManager inventoryManager;
	
	[Inject]
	private GameEventManager gameEventManager;
	
	[Inject]
	private TickersManager tickersManager;
	
	[SerializeField]
	private LoadingIndicatorFade loadingIndicator;

	[SerializeField]
	private UIRect testDriveTooltipRect;

	[SerializeField]
	private UIButtonN2O carDealerButton;
	
	/// <summary>
	/// Backing field of Loading; OnBackPressed reads it directly.
	/// </summary>
	private bool loading = false;

	/// <summary>
	/// Null when the context is of another type.
	/// </summary>
	private NDataCarsListContext ContextCarsList
	{
		get { return this.Context as NDataCarsListContext; }
	}
	
	protected override void OnStart()
	{
		if (this.Context == null)
		{
			// A new context is created only when none was supplied before start.
			this.Context = new NDataCarsListContext();
		}		
		carThumbmnailRenderer.OnCarRendered += OnCarRendered;
		// The presence of a mechanic view is taken as coming from the map or garage; OnLayerShown
		// repeats this check.
		bool isFromMapOrGarage = this.uiManager.IsViewExists<VMMechanicCommon>();
		NDataTopCarInfo.SetButtonsCarsList(isFromMapOrGarage);

		// The tooltip is shown on every start until the profile's TestDriveIntroduced flag is set
		// elsewhere.
		if (!Settings.Profile.TestDriveIntroduced)
		{
			TooltipSubcontroller.ShowTooltip(
					this.testDriveTooltipRect.GetComponent<UIWidget>(), 
					TooltipSubcontroller.TooltipSide.TopLeft, 
					"labelTDATooltip".Localize(), -1.0f, null, 
					-1, 400);
		}

		// The list is rebuilt only when its size differs from the player's car count. The
		// selection handler is attached on every start and detached on close.
		this.ContextCarsList.CarsList.OnSelectionChange += OnCarSelected;
		if (this.ContextCarsList.CarsList.Count != Settings.Profile.PlayerCars.Count)
		{
			this.ContextCarsList.SetCarsList(Settings.Profile.PlayerCarsByPreference);
		}

		this.carDealerButton.SetEnabled(!Settings.Profile.CarDealerLocked);

		ResetCarView();
	}

	protected override void OnClose()
	{
		carThumbmnailRenderer.OnCarRendered -= OnCarRendered;
		this.ContextCarsList.CarsList.OnSelectionChange -= OnCarSelected;
		// Closing also turns off the disassemble bubble in the shared top car info context.
		N2ORootContext.GetContext<NDataTopCarInfo>().EnableDisassembleBoble = false;
	}

	public override void OnLayerShown()
	{
		if (this.IsInvalid())
		{
			return;
		}

		this.WindowHistory.Push(this.GetType());

		bool isFromMapOrGarage = this.uiManager.IsViewExists<VMMechanicCommon>();
		NDataTopCarInfo.SetButtonsCarsList(isFromMapOrGarage);
	}

	/// <summary>
	/// The car id is ignored; any rendered thumbnail refreshes the whole list.
	/// </summary>
	private void OnCarRendered(long carId)
	{			
		this.ContextCarsList.CarsList.InvokeOnCollectionRefresh();
	}
	
	protected override void OnShow()
	{
		// Finds and selects the entry holding the profile's current car; if none matches, nothing
		// is selected.
		for (int i = 0; i < this.ContextCarsList.CarsList.ItemsCount; i++)
		{
			NDataCarInfo carInfo = this.ContextCarsList.CarsList.GetItem(i);
			if (carInfo.PlayerCar == Settings.Profile.PlayerCars.CurrentCar)
			{
				this.ContextCarsList.CarsList.SelectItem(i);
				carInfo.InitPlayerCar(Settings.Profile.PlayerCars.CurrentCar);
				break;
			}
		}
	}
	
	public override void OnBackPressed()
	{
		// Back is ignored while a car is loading.
		if (loading) return;
		if (this.mechanicManager.State == MechanicCommonState.DISASSEMBLE)
		{
			// In the disassemble state the flow runs through a loading screen, closes this view,
			// and opens the map. Once the map is shown, it opens the mechanic screen if the
			// mechanic has no cooldown, otherwise the crew screen.
			this.uiManager.OpenLoadingCars(() =>
				this.CloseScreen(() =>
				{
					var mapController = this.uiManager.Open<MapMainScreenController>();
					mapController.Events.OnShown.Add(() =>
					{
						if (Settings.Profile.GetCrewMember(CrewSpeciality.MECHANIC).CooldownInSeconds == 0)
							this.uiManager.Open<VMMechanicCommon>().InitMechanicMain();
						else
							this.uiManager.Open<VMCrew>();
					});
				}));
		}
		else
		{
			ShowGarage();
		}
	}

	public void ShowGarage()
	{
		this.CloseScreen(() => this.uiManager.Open<VMGarageMain>());
	}
	
	
	public void SwitchLeft()
	{
		if (this.Loading)
		{
			return;
		}
		// Moves the selection one step left within 0 to ItemsCount - 1. Like OnCarSelected, it
		// then clears the market and storage filters.
		int next = MathfUtils.RouletteStep(this.ContextCarsList.CarsList.SelectedIndex, -1, 0, this.ContextCarsList.CarsList.ItemsCount - 1);

		this.ContextCarsList.CarsList.SelectItem(next);
		inventoryManager.FilterMarketBlueprints.Clear();
		inventoryManager.FilterMarketImprovers.Clear();
		inventoryManager.FilterStorageBlueprints.Clear();
		inventoryManager.FilterStorageImprovers.Clear();
	}
	
	public void SwitchRight()
	{
		if (this.Loading)
		{
			return;
		}
		// Mirror of SwitchLeft with a step of +1.
		int next = MathfUtils.RouletteStep(this.ContextCarsList.CarsList.SelectedIndex, 1, 0, this.ContextCarsList.CarsList.ItemsCount - 1);

		this.ContextCarsList.CarsList.SelectItem(next);
		inventoryManager.FilterMarketBlueprints.Clear();
		inventoryManager.FilterMarketImprovers.Clear();
		inventoryManager.FilterStorageBlueprints.Clear();
		inventoryManager.FilterStorageImprovers.Clear();
	}
	
	public void OnCarsShopPressed()
	{
	 	CloseScreen(
	 		() => uiManager.LoadScene("Shop", false)
			);
	}

	/// <summary>
	/// Setting the flag also sets the list's SelectionLocked, so the lock and the flag never
	/// differ.
	/// </summary>
	public bool Loading
	{
		get { return this.loading; }
		private set
		{
			this.loading = value;
			this.ContextCarsList.CarsList.SelectionLocked = this.loading;
		}
	}
		
	/// <summary>
	/// Acts only when the profile's current car differs from the car the garage environment shows;
	/// otherwise Loading is left unchanged. The car is shown between the indicator's fade in and
	/// fade out, and OnCarLoaded runs last.
	/// </summary>
	private void LoadCurrentCar(bool showIndicator)
	{
		if (garageManager != null && Settings != null && Settings.Profile.PlayerCars.CurrentCar != garageManager.GetAbstractGarageEnvironment().CurrentPlayerCar)
		{
			uiManager.TryCloseScreen<CarLikesSmallTickerController>();
			this.Loading = true;			
			this.ContextCarsList.ShowSwitchCarButtons = false;
			this.garageManager.GetEnvironment<GarageEnvironment>().Show();
			loadingIndicator.Fade(showIndicator, true, () => this.garageManager.ShowPlayerCar(Settings.Profile.PlayerCars.CurrentCar, () => 
				loadingIndicator.Fade(showIndicator, false, OnCarLoaded, null)), Settings.Profile.PlayerCars.CurrentCar.StockCar);
		}
	}
	
	private IEnumerator ReleaseLoading()
	{
		yield return new WaitForSeconds(0.1f);
		
		this.Loading = false;
		
		this.ContextCarsList.ShowSwitchCarButtons = Settings.Profile.PlayerCars.Count > 1;
	}
	
	private void OnCarLoaded()
	{
		// Skipped when this view IsNull by the time the load chain completes.
		if (!this.IsNull())
		{
			this.uiManager.CloseLoading(() =>
			{
				this.Loading = false;
				// The switch buttons return only when the player has more than one car.
				this.ContextCarsList.ShowSwitchCarButtons = Settings.Profile.PlayerCars.Count > 1;
				int likes = Settings.Profile.GetLikes(Settings.Profile.PlayerCars.CurrentCar);
				// The likes ticker that LoadCurrentCar closed is shown again only for a car with
				// likes.
				if (likes > 0)
					this.tickersManager.ShowCarLikesSmall(likes, null);
			});
		}		
	}
	
	private void OnCarSelected()
	{
		// A cleared selection changes nothing.
		if (this.ContextCarsList.CarsList.SelectedItem == null) return;
		// Written before LoadCurrentCar so that the environment's car differs and the load
		// happens.
		Settings.Profile.PlayerCars.CurrentCar = this.ContextCarsList.CarsList.SelectedItem.PlayerCar;
		gameEventManager.IsEventsShouldRefresh = true;
		LoadCurrentCar(true);
		inventoryManager.FilterMarketBlueprints.Clear();
		inventoryManager.FilterMarketImprovers.Clear();
		inventoryManager.FilterStorageBlueprints.Clear();
		inventoryManager.FilterStorageImprovers.Clear();
	}

	private void ResetCarView()
	{
		// Skipped for an invalid view; otherwise the garage car view controller is turned back on.
		if (this.IsInvalid())
		{
			return;
		}
		AbstractGarageEnvironment garageEnv = this.garageManager.GetAbstractGarageEnvironment();
		garageEnv.viewCarController.enabled = true;
	}
}
