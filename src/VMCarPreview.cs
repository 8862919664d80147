/*
 * Screen that previews the player's car in the garage or customization environment and shares a
 * screenshot of it. Start enables the free camera and decides from the environment type whether
 * sharing is possible and which screenshot pose to use. A share press locks input and hands
 * prepare and finish callbacks to the screenshot renderer. Prepare poses the scene and the context
 * flags, and finish restores them and uploads the image. Input stays locked until the upload
 * reports success or failure, and back presses are ignored while a screenshot is in progress.
 */
using UnityEngine;

public class VMCarPreview : ViewModelAbstract
{
	private const float FOV = 1.5f;
	private const float FOV43_SCALE = 0.8f;
	static readonly Quaternion ScreenshotGarageRotation = Quaternion.Euler(0f, 5f, 0f);
	static readonly Vector2 cameraFovCenter = new Vector2(0.31f, 0.5f);
	
	[Inject]
	private ErrorHandler errorHandler;
	
	[Inject]
	private FacebookClient facebookClient;
	
	[Inject]
	private EnvironmentManager environmentManager;
	
	[Inject]
	private ScreenshotRenderer screenshotRenderer;

    [Inject]
    private SystemTools systemTools;

	AbstractGarageEnvironment garageEnvironment;
	bool screenshotInProcess;
	NDataCarPreview carPreviewContext;
	ScreenshotType screenshotType;
	Transform podiumTransform;
	Quaternion podiumRotation;

	protected override void OnContextInitEvent ()
	{
		carPreviewContext = new NDataCarPreview();
		RootContext.SetContext(carPreviewContext);
	}

	protected override void OnStartEvent ()
	{
		garageEnvironment = environmentManager.GetEnvironment<AbstractGarageEnvironment>();
		garageEnvironment.EnableFreeCamera(true);

        // Sharing starts from the system setting and is turned off when the environment is neither
        // garage nor customization, which also leaves screenshotType at its default.
        carPreviewContext.SharingAvailable = systemTools.IsFacebookSharingEnabled();
		if (garageEnvironment is GarageEnvironment) {
			screenshotType = ScreenshotType.Garage;
		} else
		if (garageEnvironment is CustomizationEnvironment) {
			screenshotType = ScreenshotType.Customization;
		} else {
			carPreviewContext.SharingAvailable = false;
		}
	}

	protected override void OnShownEvent ()
	{
		if (garageEnvironment.CurrentPlayerCar != null) {
			// The custom name wins and the model name is the fallback. For example, an empty Name
			// with ModelName "M" gives the localized label, a space and "M".
			string carName = string.IsNullOrEmpty(garageEnvironment.CurrentPlayerCar.Name)
					? garageEnvironment.CurrentPlayerCar.ModelName
					: garageEnvironment.CurrentPlayerCar.Name;
			carPreviewContext.CarName = Localization.Get( "labelFBSharingMy" ) + " " + carName;
			carPreviewContext.CarModelName = garageEnvironment.CurrentPlayerCar.ModelName;
		}
		
		NGUITools.PlaySound(OnShownSound, SoundVolume, SoundPitch);
	}

	protected override void OnBackEvent ()
	{
		// Also ignored while a share is running, since the share press keeps input locked until
		// its result arrives.
		if (screenshotInProcess || InputLocked) {
			return;
		}
		LockInput();

		garageEnvironment.EnableFreeCamera(false);
		NGUITools.PlaySound(OnHideSound, SoundVolume, SoundPitch);
		View.Close();
	}

	protected override void OnHardwareBackEvent ()
	{
		OnBackEvent();
	}

	void OnScreenshotPrepare () {
		garageEnvironment.DisableCameraControllers();
		
		podiumTransform = garageEnvironment.podiumTransform;
		// Saved before the garage branch rotates the podium, so OnScreenshotFinish can restore it.
		podiumRotation = podiumTransform.rotation;
		
		if (screenshotType == ScreenshotType.Garage) {
			var garageEnv = (GarageEnvironment)garageEnvironment;
			garageEnv.PrepareScreenshot();

			// On a 4:3 screen the value is scaled: 1.5 × 0.8 = 1.2.
			var fov = FOV;
			if (systemTools.Is43ScreenAspect) {
				fov *= FOV43_SCALE;
			}
			ViewCarController.SetCameraFieldOfView(garageEnv.shareCamera, fov, cameraFovCenter);
			
			carPreviewContext.QuickInfoVisible = true;

			podiumTransform.rotation = ScreenshotGarageRotation;
		} else if (screenshotType == ScreenshotType.Customization) {
			carPreviewContext.BrandVisible = true;
		}
		 
		carPreviewContext.PrepareScreenshot = true;
	}

	void OnScreenshotFinish (byte[] screenshot)
	{
		podiumTransform.rotation = podiumRotation;
		
		carPreviewContext.PrepareScreenshot = false;
		carPreviewContext.QuickInfoVisible = false;
		carPreviewContext.BrandVisible = false;
		garageEnvironment.EnableFreeCamera(true);
		
		if (screenshotType == ScreenshotType.Garage) {
			var garageEnv = (GarageEnvironment)garageEnvironment;
			garageEnv.AfterScreenshot();
		}

		// Cleared before the upload starts; input stays locked until one of the share callbacks
		// below calls UnlockInput.
		screenshotInProcess = false;
		
		errorHandler.Execute( (onFailure) => {
			facebookClient.ShareImage(screenshot,
					() => {
						NDataTicker.ShowMessage( "labelFBSuccess" );				
						UnlockInput();
					},
					(exception) => {
						onFailure(exception);
						UnlockInput();
					}
			);
		});
	}

	public void OnSharePressed()
	{
		if (InputLocked) {
			return;
		}
		LockInput();

		screenshotInProcess = true;
		// Passes the share camera and the UI camera with OnScreenshotPrepare and
		// OnScreenshotFinish as callbacks; the finish callback receives the image bytes.
		screenshotRenderer.MakeScreenshot(garageEnvironment.shareCamera, uiManager.Camera, OnScreenshotPrepare, OnScreenshotFinish);
	}
}
