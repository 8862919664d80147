/*
 * Keeps one AppsFlyerInit alive across scene loads, which starts AppsFlyer with a dev key and app
 * ID and then requests conversion data, naming its receiver and callbacks.
 */
using UnityEngine;

public class AppsFlyerInit : MonoBehaviour {

  // Use this for initialization
  void Start () 
  {
    var result = FindObjectsOfType<AppsFlyerInit>();
    if (result != null && result.Length > 1)
    {
      // A second copy removes itself before initializing, so AppsFlyer is not started twice.
      DestroyImmediate(gameObject);
      return;
    }

    DontDestroyOnLoad(gameObject);
    AppsFlyer.init("YOUR_APPSFLYER_DEV_KEY");
    AppsFlyer.setAppID("YOUR_APPSFLYER_APP_ID");
    AppsFlyer.loadConversionData ("AppsFlyerTrackerCallbacks", "didReceiveConversionData", "didReceiveConversionDataWithError");
  }

}
