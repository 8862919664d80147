/*
 * Start screen for a device with no profile, offering a new player or sign-in over a garage car.
 * If no car is on display, it builds a car offline from carAssetName and shows the screen once
 * that car has loaded. New player goes through the bonus popup when systemTools reports the app as
 * installed. Otherwise it shows the loading view, registers with the flag set to false and opens
 * the first-car screen. buttonPressed blocks repeated taps while a transition runs.
 */
using System;
using UnityEngine;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;
using Random = UnityEngine.Random;

public class VMNoProfileScreen : VMGarageSideScreen
{
	//
	//	Dependencies
	//
	[Inject]
	private OfflineModeManager offlineModeManager;

	[Inject]
	private PlayerManager playerManager;

	[Inject]
	private UnlockedContentPopupManager unlockedContentPopupManager;

	[Inject]
	private SocialAchievementsHelper socialAchievementsHelper;
	
	[Inject]
	private OfflineCarFactory offlineCarFactory;

	[Inject]
	private CarAssetManager carAssetManager;

	//
	//	Serializable
	//
	[SerializeField] private string carAssetName;

	//
	//	Fields
	//
	private bool buttonPressed = false;
	private bool isAuthenticated = false;

	//
	//	Constructors
	//
	public VMNoProfileScreen()
	{
	}

	/// <summary>
	/// Back is offered only when a profile exists; otherwise the hardware back button asks to exit
	/// the app.
	/// </summary>
	public bool IsBackButtonVisible
	{
		get { return Settings.Profile != null; }
	}

	//
	//	Application lifecycle
	//
	protected override void OnStart()
	{
		base.OnStart();

		uiManager.TryCloseScreen<VMTopCarInfo>();

		var env = garageManager.GetAbstractGarageEnvironment();
		if (env.CurrentCar == null)
		{
			// The camera snaps to its pose, and the loading state is prepared before the car is
			// built.
			env.cameraMover.InstantDesired();
			env.PrepareLoadingCar();
			// The car uses the offline customizations, the race tier and the physics prefab named
			// tutorial.
			var playerCar = RaceTutorial.CreatePlayerCar(carAssetName, offlineModeManager.CreateCustomizations(), Tier.RACE, carAssetManager.LoadPhysicsPrefab("tutorial"));
			env.SetCurrentCar(offlineCarFactory.CreateCarGarage(playerCar), OnCarLoaded);
		}
	}

	private void OnCarLoaded()
	{
		uiManager.CloseLoading(() => ShowScreen());
	}

	private void OnAuthFailed()
	{
		uiManager.CloseLoading(() => ShowScreen());
	}

	//
	//	Server events
	//
	public void OnNewPlayerPressed()
	{
		if (buttonPressed)
			return;
		// Set before any transition and reset only in OnLoadingViewShown, because the other paths
		// close this screen.
		buttonPressed = true;

		if (systemTools.IsNNSAppInstalled())
		{
			CloseScreen(() => { uiManager.Open<VMBonusPopup>(); });
		}
		else
		{
			uiManager.OpenLoadingCars(OnLoadingViewShown);
		}
	}

	private void OnLoadingViewShown()
	{
		buttonPressed = false;
		playerManager.RegisterPlayerAndLogin(OnNewPlayerRegistered, false);
	}

	private void OnNewPlayerRegistered()
	{
		// Google Play game services are activated when autoconnect is on, and the result callback
		// ignores its value.
		if (Options.IsGooglePlayGameServiceAutoconnect)
			socialAchievementsHelper.Activate(success => { }, true);

		CloseScreen(() => uiManager.Open<FirstCarController>());
	}

	public void OnSignInPressed()
	{
		if (buttonPressed)
			return;
		buttonPressed = true;
		
		CloseScreen(() => uiManager.Open<SignInScreen>());
	}
	
	protected override void OnHardwareBackPressed ()
	{
		if (IsBackButtonVisible)
			OnBackPressed();
		else
			uiManager.ConfirmExit();
	}

	#region

	private void OnRegisterWithGameCenter(System.Collections.Generic.Dictionary<string, string> dictionary)
	{
	}

	#endregion
}
