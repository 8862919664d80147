/*
 * Sends one Google Analytics Measurement Protocol appview hit every time the application event
 * dispatcher reports a loaded level. The constructor subscribes Log to OnLevelLoaded. Log runs
 * LogAsync as a coroutine hosted on the dispatcher. LogAsync builds the hit URL from screen size,
 * package name, device identifier, version and level name, waits for the WWW request and logs any
 * error.
 */
using UnityEngine;

public class GoogleAnalytics : InjectTarget
{
	private const string PropertyID = "UA-XXXXXXXX-X";
	private const string AppName = "NitroNation";

	[Inject]
	private ApplicationEventDispatcher appEventDispatcher;

	[Inject]
	private VersionManager versionManager;

	public GoogleAnalytics()
	{
		if (Debug.isDebugBuild) Debug.Log("GoogleAnalytics.Init()");

		// Nothing here unsubscribes, so each constructed instance sends its own hit on every level
		// load.
		appEventDispatcher.OnLevelLoaded += Log;
	}

	private void Log()
	{
		// This class has no StartCoroutine of its own, so the dispatcher hosts the coroutine.
		appEventDispatcher.StartCoroutine(LogAsync());
	}

	private System.Collections.IEnumerator LogAsync()
	{
		// Each value is URL-escaped so that spaces or ampersands in names or identifiers cannot
		// break the query string.
		string url = string.Format("https://www.google-analytics.com/collect?v=1&ul=en-us&t=appview&sr={0}&an={1}&a=448166238&tid={2}&aid={3}&cid={4}&_u=.sB&av={5}&_v=ma1b3&cd={6}&qt=2500&z=185",
		                           WWW.EscapeURL(Screen.width.ToString() + "x" + Screen.height.ToString()), // screen resolutions
		                           WWW.EscapeURL(AppName), // app name
		                           WWW.EscapeURL(PropertyID), // tracking id
		                           WWW.EscapeURL(versionManager.GetPackageName()), // app id
		                           WWW.EscapeURL(SystemInfo.deviceUniqueIdentifier), // client id
		                           WWW.EscapeURL(versionManager.GetVersionName()), // app version
		                           WWW.EscapeURL(Application.loadedLevelName)); // custom dimension
		WWW request = new WWW(url);
		yield return request;

		// A failure is only logged, together with the full URL; the hit is not retried.
		if (!string.IsNullOrEmpty(request.error))
		{
			Debug.Log("Google Analytics failed: " + request.error + "\n\nURL: " + url);
		}
	}
}
