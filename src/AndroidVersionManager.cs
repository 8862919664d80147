/*
 * Reads the package name, version name and version code once, through JNI calls on the current
 * Unity activity, and caches them for the getter overrides. It also asks the Google Play services
 * advertising-ID client for the ID. The ID is stored only when limited ad tracking is off; if that
 * lookup throws an AndroidJavaException, the ID stays null.
 */
using UnityEngine;


public class AndroidVersionManager : VersionManager
{
    private string packageName;
    private string versionName;
    private int versionNumber;

    private string advertisingId;

    public AndroidVersionManager()
    {
        using (var player = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (var activity = player.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                packageName = activity.Call<string>("getPackageName");

                AndroidJavaObject pm = activity.Call<AndroidJavaObject>("getPackageManager");
                // A flags value of 0 asks PackageManager for the basic PackageInfo, which is
                // enough for versionName and versionCode.
                using (AndroidJavaObject pi = pm.Call<AndroidJavaObject>("getPackageInfo", packageName, 0))
                {
                    versionName = pi.Get<string>("versionName");
                    versionNumber = pi.Get<int>("versionCode");
                }

                try
                {
                    using (var adIdClass = new AndroidJavaClass("com.google.android.gms.ads.identifier.AdvertisingIdClient"))
                    {
                        var info = adIdClass.CallStatic<AndroidJavaObject>("getAdvertisingIdInfo", activity);

                        // A true result means the user limited ad tracking, despite the variable
                        // name, so the ID is read only when it is false.
                        var isTrackingEnabled = info.Call<bool>("isLimitAdTrackingEnabled");
                        if (!isTrackingEnabled)
                            advertisingId = info.Call<string>("getId");
                    }
                }
                catch (AndroidJavaException)
                {
                }
            }
        }
    }

    public override string GetPackageName()
    {
        return packageName;
    }

    public override string GetVersionName()
    {
        return versionName;
    }

    public override int GetVersionCode()
    {
        return versionNumber;
    }

    /// <summary>
    /// Returns null when tracking is limited or the lookup failed.
    /// </summary>
    public override string GetAdvertisingId()
    {
        return advertisingId;
    }
}
