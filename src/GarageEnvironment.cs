/// <summary>
/// The garage scene's podium, where the player's cars are shown.
/// </summary>
public class GarageEnvironment : AbstractGarageEnvironment
{
	/// <summary>
	/// Brings the garage back into view after a screen that covered it.
	/// </summary>
	public void Show()
	{
		gameObject.SetActive(true);
	}

	/// <summary>
	/// The share camera takes the screenshot in place of the scene camera.
	/// </summary>
	public void PrepareScreenshot()
	{
		if (shareCamera != null)
			shareCamera.enabled = true;
		EnableSceneCamera(false);
	}

	public void AfterScreenshot()
	{
		if (shareCamera != null)
			shareCamera.enabled = false;
		EnableSceneCamera(true);
	}
}
