/*
 * Chooses the first destination: with an existing profile it changes to the Garage with the
 * welcome screen, otherwise to the race tutorial.
 */
using UnityEngine;

public class VMZeroScreen : ViewModelAbstract
{
	[Inject]
	private TrackAssetManager trackAssetManager;
	[Inject]
	private ApplicationEventDispatcher appEventDispatcher;	
	[Inject]
	private SystemTools systemTools;

	protected override void OnShownEvent ()
	{
		bool isAccountCreated = Settings.Profile != null;
		// Runs before the scene change so its handler is registered before the next view is
		// created.
		CheckGamepad ();

		if (isAccountCreated)
		{
			View.CloseAndChangeScene <WelcomeScreen>("Garage");
		}
		else
		{
			View.CloseAndChangeScene("RaceTutorial");
		}
	}

	private void CheckGamepad()
	{
		// With neither a touchscreen nor a gamepad, a missing-gamepad ticker is shown once, when
		// the next view is instantiated.
		if (!systemTools.HasTouchscreen() && !GamepadInput.IsPresent())
		{
            UIRootManager.OnViewInstantiatedOnce += viewObject =>
            {
                NDataTicker.ShowMessage("errorGamepadNotFound", null);
            };
		}
	}
}
