/*
 * Keeps one TuneScript alive across scenes, initializes the Tune SDK once, and measures a session
 * at start and on each resume.
 */
using UnityEngine;

public class TuneScript : MonoBehaviour

{
    bool inited;
	// Use this for initialization
	void Start ()
	{
	    TuneScript[] objects = FindObjectsOfType<TuneScript>();
	    // The array includes this object, so a length above one means another instance already
	    // exists.
	    if ( objects != null && objects.Length > 1) {
	        DestroyImmediate(gameObject);
            return;
	    }
        DontDestroyOnLoad(gameObject);
        TuneSDK.Tune.Init("YOUR_ADVERTISER_ID",
            "YOUR_CONVERSION_KEY",
            true);
        TuneSDK.Tune.SetPushNotificationSenderId("YOUR_SENDER_ID");
        TuneSDK.Tune.MeasureSession();

	    inited = true;
    }
	
    void OnApplicationPause(bool pauseStatus)
    {
        // Ignores pause events that arrive before Start has initialized the SDK.
        if(!inited) return;
        if (!pauseStatus) {
            TuneSDK.Tune.MeasureSession();
        }
    }
}
