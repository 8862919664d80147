using System;
using UnityEngine;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;

/// <summary>
/// The card over a shared picture of the player's car: the car's name and its brand, drawn by its
/// own camera over the scene's share camera. It is made from its prefab for one picture and is
/// gone once the picture is shared.
/// </summary>
public class ScreenshotRoot : MonoBehaviour
{
	[Inject]
	private EnvironmentManager environmentManager;

	[Inject]
	private ScreenshotRenderer screenshotRenderer;

	[Inject]
	private CarAssetManager carAssetManager;

	[Inject]
	private FacebookClient facebookClient;

	[Inject]
	private TickersManager tickersManager;

	[Inject]
	private UIManager uiManager;

	public Camera screenshotCamera;

	[SerializeField]
	private UILabel messageLabel;

	[SerializeField]
	private UITexture brandTexture;

	private void Awake()
	{
		DependencyInjector.Inject(this);
	}

	public void Setup(string message, Texture brand)
	{
		messageLabel.text = message;
		brandTexture.mainTexture = brand;
	}

	/// <summary>
	/// Takes the picture of the car where the scene's environment shows it (its share camera,
	/// or its main camera when it has none) with this card over it; onFinish gets the PNG bytes.
	/// </summary>
	public void MakeShotBasedOnEnvironment(PlayerCar playerCar, Action<byte[]> onFinish)
	{
		AbstractGarageEnvironment environment = environmentManager.GetAbstractGarageEnvironment();
		Camera sceneCamera = environment.shareCamera != null ? environment.shareCamera : environment.mainCamera;
		screenshotRenderer.MakeScreenshot(this, sceneCamera, screenshotCamera != null ? screenshotCamera : uiManager.Camera,
			() => Setup("labelFBSharingMyNew".Localize() + " " + playerCar.VisualName, carAssetManager.GetBrandLogo(playerCar.BrandName)),
			onFinish);
	}

	/// <summary>
	/// Posts the picture and removes the card; a ticker tells when the post went through.
	/// </summary>
	public void ShareSreenShot(byte[] screenshot)
	{
		facebookClient.ShareImage(screenshot, () => tickersManager.ShowMessage("labelFBSuccess"));
		Destroy(gameObject);
	}
}
