using UnityEngine;

/// <summary>
/// What the game asks of the device it runs on. The platform forms answer which apps are
/// installed and whether a test fixture was asked for at launch; the rest reads the engine's input.
/// </summary>
public abstract class SystemTools
{
	public abstract bool IsFacebookAppInstalled();

	public abstract bool IsTwitterAppInstalled();

	public abstract bool IsYoutubeAppInstalled();

	public abstract bool IsNNSAppInstalled();

	/// <summary>
	/// The test fixture named at launch, or null for a normal start.
	/// </summary>
	public abstract string GetTestFixtureName();

	public abstract bool HasTouchscreen();

	/// <summary>
	/// Facebook log-in is offered only where its app is on the device.
	/// </summary>
	public bool IsFBEnabled
	{
		get { return IsFacebookAppInstalled(); }
	}

	public bool IsFacebookSharingEnabled()
	{
		return IsFBEnabled;
	}

	/// <summary>
	/// The screen is about as wide as 4:3 (narrower than 3:2), as older tablets are.
	/// </summary>
	public bool Is43ScreenAspect
	{
		get { return Screen.height > 0 && (float)Screen.width / Screen.height < 1.45f; }
	}

	public bool IsGamepadPresent()
	{
		return Input.GetJoystickNames().Length > 0;
	}

	public bool IsMousePresent()
	{
		return Input.mousePresent;
	}

	public bool IsTouchscreenPresent()
	{
		return HasTouchscreen();
	}

	public bool IsMouseOrTouchscreenPresent()
	{
		return IsMousePresent() || IsTouchscreenPresent();
	}

	public string GetVersionName()
	{
		return Application.version;
	}

	public int GetVersionCode()
	{
		return 1;
	}

	public void OpenUrl(string url)
	{
		Application.OpenURL(url);
	}

	public void OpenAppInStore()
	{
		OpenUrl("market://details?id=" + Application.identifier);
	}
}
