using UnityEngine;

/// <summary>
/// Google sign-in, which Google Play Games offers on Android devices only.
/// </summary>
public class GooglePlusLoginHelper
{
	public bool IsGooglePlayAvailable()
	{
		return Application.platform == RuntimePlatform.Android;
	}
}
