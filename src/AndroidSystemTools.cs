using UnityEngine;

/// <summary>
/// The Android player's answers: whether the Facebook app is installed is asked of the device's
/// package manager; the rest as the desktop player's.
/// </summary>
public class AndroidSystemTools : StandaloneSystemTools
{
	private const string FACEBOOK_PACKAGE = "com.facebook.katana";

	public override bool IsFacebookAppInstalled()
	{
		using (var player = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using (var activity = player.GetStatic<AndroidJavaObject>("currentActivity"))
		{
			AndroidJavaObject pm = activity.Call<AndroidJavaObject>("getPackageManager");
			// A package that is not installed has no info: the manager throws NameNotFoundException.
			try
			{
				pm.Call<AndroidJavaObject>("getPackageInfo", FACEBOOK_PACKAGE, 0);
				return true;
			}
			catch (AndroidJavaException)
			{
				return false;
			}
		}
	}
}
