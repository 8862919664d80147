/*
 * Runs a frame-rate benchmark inside the UI test harness. For each quality level, first on the
 * default surface and then on wet asphalt, it loads three menu scenes and six race tracks and
 * samples frame time and FPS. Update counts unscaled time and frames every frame. MeasureFrameTime
 * resets those counters, waits, and writes the averages into shared fields, which FillResults
 * copies into qualityResults. Because qualityResults and the measurement fields are shared, the
 * runs must go one after another, which PerformanceStatistics does by yielding each in turn. At
 * the end, every result and the device info are posted as form submissions to BASE_URL.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class FPSPerformanceTest : UITestWithRaces {
	private GPUQualitySettings gpuQualitySettings;
	private EVTELIX.Settings settings;
	private GameEventManager gameEventManager;
	private UIManager uiManager;
	private ApplicationEventDispatcher applicationEventDispatcher;

	/// <summary>
	/// Keyed by QualitySettingsResult, a struct whose default equality compares Quality and
	/// IsRainEnabled. Each quality/rain pair therefore holds one entry, and running the same pair
	/// again overwrites its list instead of adding to it.
	/// </summary>
	private Dictionary<QualitySettingsResult, List<PerformanceTestResult>> results = new Dictionary<QualitySettingsResult, List<PerformanceTestResult>>();
	/// <summary>
	/// Holds the list for the run in progress. RunQualityTest replaces it with a new list, and
	/// PrepareAndRunTest stores that reference in results, so each stored list belongs to exactly
	/// one run.
	/// </summary>
	private List<PerformanceTestResult> qualityResults;

	/// <summary>
	/// Update adds to time and frames on every frame, and MeasureFrameTime resets them. Their ratio
	/// over the wait is the measurement.
	/// </summary>
	private float time;
	private int frames;
	private float averageFrameTime;
	private float fps;

	private string deviceModel;
	private string deviceGPU;
	private string deviceMemory;
	private string autoQualityLevel;

	private string BASE_URL = "https://docs.google.com/forms/d/e/FORM_ID_PLACEHOLDER/formResponse";

	/// <summary>
	/// Uses unscaled delta time so that a changed Time.timeScale does not bend the measured frame
	/// time.
	/// </summary>
	private void Update() {
		time += Time.unscaledDeltaTime;
		++frames;
	}

	[UISetUp]
	public void Init() {
		settings = DependencyInjector.Resolve<EVTELIX.Settings>();
		gameEventManager = DependencyInjector.Resolve<OfflineGameEventManager>();
		// gameEventManager was resolved just above as OfflineGameEventManager, before this
		// replacement of the GameEventManager registration. Calls through the field go to that
		// earlier instance, while race ends go through PerformanceTestGameEventMagnager.
		DependencyInjector.ReplaceComponent<GameEventManager>(new PerformanceTestGameEventMagnager());
		uiManager = DependencyInjector.Resolve<UIManager>();
		applicationEventDispatcher = DependencyInjector.Resolve<ApplicationEventDispatcher>();
		gpuQualitySettings = DependencyInjector.Resolve<GPUQualitySettings>();
		gpuQualitySettings.DetectQualitySettings(false);
		InitRace();
		// Runs after DetectQualitySettings, so autoQualityLevel reads Options.QualityLevel only
		// after detection has run.
		GetSystemInfo();
	}

	/// <summary>
	/// Prepares the training event that the races use: it loads the car's events, sets the training
	/// distance to DISTANCE_1_8, fires the event sync and records training as the last played event
	/// type. FindEventByType must return an event here, because the next line dereferences it.
	/// </summary>
	private void InitRace() {
		gameEventManager.LoadEventsForCurrentCar(null);
		GameEvent gameEvent = settings.Profile.PlayerCars.CurrentCar.FindEventByType(EVTELIX.Network.Thrift.Model.EventType.TRAINING);
		gameEvent.ManualDistance = Distance.DISTANCE_1_8;
		applicationEventDispatcher.FireOnGameEventsSync(settings.Profile.PlayerCars.CurrentCar);
		settings.Profile.CrossSessionData.LastPlayedEventType = (int)EVTELIX.Network.Thrift.Model.EventType.TRAINING;
	}

	private void GetSystemInfo() {
		deviceModel = SystemInfo.deviceModel;
		autoQualityLevel = Options.QualityLevel.ToString();
		deviceGPU = SystemInfo.graphicsDeviceName;
		deviceMemory = SystemInfo.systemMemorySize.ToString();
	}

	/// <summary>
	/// Resets the shared counters, waits delay seconds of scaled time while Update keeps counting,
	/// then computes the averages. Example: 120 frames in 2.0 s gives averageFrameTime = 2.0 / 120
	/// * 1000 ≈ 16.7 ms and fps = 120 / 2.0 = 60. Two measurements must not overlap, since both
	/// would reset the same counters.
	/// </summary>
	private IEnumerator MeasureFrameTime(float delay) {
		time = 0;
		frames = 0;
		yield return new WaitForSeconds(delay);
		averageFrameTime = time / frames * 1000f;
		fps = frames / time;
	}
	

	/// <summary>
	/// The four dry runs go first. RunRainyRaces then switches the surface and rebuilds the events,
	/// and PostAllResults runs before PrintResults.
	/// </summary>
	[PerformanceTest]
	public IEnumerable PerformanceStatistics() {
		yield return StartCoroutine(PrepareAndRunTest(QualityLevel.Low, false));
		yield return StartCoroutine(PrepareAndRunTest(QualityLevel.Medium, false));
		yield return StartCoroutine(PrepareAndRunTest(QualityLevel.High, false));
		yield return StartCoroutine(PrepareAndRunTest(QualityLevel.Ultra, false));
		yield return StartCoroutine(RunRainyRaces());
		yield return StartCoroutine(PostAllResults());
		PrintResults();
	}

	/// <summary>
	/// Regenerates the current car's events after setting the wet surface, so the next races use
	/// it. The new events replace the ones InitRace configured, so the DISTANCE_1_8 training
	/// distance has to be set again here.
	/// </summary>
	private IEnumerator RunRainyRaces() {
		offlineModeManager.GameEventSurface = Surface.WET_ASPHALT;
		settings.Profile.PlayerCars.CurrentCar.ClearEvents();
		settings.Profile.PlayerCars.CurrentCar.Events = offlineModeManager.CreateEvents();
		GameEvent gameEvent = settings.Profile.PlayerCars.CurrentCar.FindEventByType(EVTELIX.Network.Thrift.Model.EventType.TRAINING);
		gameEvent.ManualDistance = Distance.DISTANCE_1_8;

		yield return StartCoroutine(PrepareAndRunTest(QualityLevel.Low, true));
		yield return StartCoroutine(PrepareAndRunTest(QualityLevel.Medium, true));
		yield return StartCoroutine(PrepareAndRunTest(QualityLevel.High, true));
		yield return StartCoroutine(PrepareAndRunTest(QualityLevel.Ultra, true));
	}

	/// <summary>
	/// Builds the key, for example (int)QualityLevel.High with isRain true. It stores
	/// qualityResults only after the yield, because RunQualityTest replaces that list when it
	/// starts and fills it while it runs.
	/// </summary>
	private IEnumerator PrepareAndRunTest(QualityLevel qualityLevel, bool isRain) {
		var quality = new QualitySettingsResult((int)qualityLevel, isRain);
		yield return StartCoroutine(RunQualityTest(quality));
		results[quality] = qualityResults;
	}
	
	/// <summary>
	/// Sets the quality index before any scene loads. It then measures three menu scenes at one
	/// result each and six tracks at two results each, so each run adds 15 entries to
	/// qualityResults.
	/// </summary>
	private IEnumerator RunQualityTest(QualitySettingsResult quality) {
		qualityResults = new List<PerformanceTestResult>();
		Options.QualityLevelIndex = quality.Quality;
	
		yield return StartCoroutine(LoadCustomScene(SceneName.Shop));
		yield return StartCoroutine(LoadCustomScene(SceneName.Garage));
		yield return StartCoroutine(LoadCustomScene(SceneName.Customization));

		yield return StartCoroutine(LoadRaceScene(RaceTrack.AmsterdamDay));
		yield return StartCoroutine(LoadRaceScene(RaceTrack.AmsterdamNight));
		yield return StartCoroutine(LoadRaceScene(RaceTrack.DragStripV2Day));
		yield return StartCoroutine(LoadRaceScene(RaceTrack.DragStripV2Night));
		yield return StartCoroutine(LoadRaceScene(RaceTrack.SaltLakeV2Day));
		yield return StartCoroutine(LoadRaceScene(RaceTrack.SaltLakeV2Night));	
	}

	private void FillResults(string sceneName, float averageFrameTime, float fps) {
		var result = new PerformanceTestResult(sceneName, averageFrameTime, fps);
		qualityResults.Add(result);
	}

	/// <summary>
	/// Builds a text report: for each key, its settings line and then one line per scene, followed
	/// by the device details.
	/// </summary>
	private void PrintResults() {
		var str = "---------------------PerformanceTestResult------------------------ \n";
		foreach (var item in results) {
			str += item.Key.ReportTest() + "\n";
			for (var i = 0; i < item.Value.Count; i++) {
				str += item.Value[i].ReportTest() + "\n";
			}
		}

		str += "\n Device Model: " + deviceModel + " GPU: " + deviceGPU + " SystemMemory: " + deviceMemory + "\nDeviceAverageScore: " + autoQualityLevel + "\n";
	}

	private IEnumerator PostDeviceInfo() {
		WWWForm form = new WWWForm();
		form.AddField("entry.1586297273", deviceModel);
		form.AddField("entry.1748101363", deviceGPU);
		form.AddField("entry.49017547", deviceMemory);
		form.AddField("entry.399239323", autoQualityLevel);
		var rawData = form.data;
		WWW www = new WWW(BASE_URL, rawData);
		yield return new WaitUntil(() => { return www.isDone;});
	}

	/// <summary>
	/// Posts the device info first. Then, for each key, it posts a settings row followed by that
	/// key's scene rows, one request at a time. Afterwards it clears results, so a later call posts
	/// nothing twice.
	/// </summary>
	private IEnumerator PostAllResults() {
		yield return StartCoroutine(PostDeviceInfo());
		foreach (var item in results) {
			yield return StartCoroutine(item.Key.FillForm(BASE_URL));
			for (var i = 0; i < item.Value.Count; i++) {
				yield return StartCoroutine(item.Value[i].FillForm(BASE_URL));
			}
		}

		results.Clear();
	}

	/// <summary>
	/// Starts the race and waits for a scene whose name begins with "Race" plus the track name,
	/// then for the race object. If a cut-scene hint is present, it sets InputWrapper.anyInput and
	/// waits for the hint to close. It waits for the finish checker and the HUD, waits 1 s more,
	/// and records a 2 s sample as "Before start".
	/// </summary>
	private IEnumerator LoadRaceScene(RaceTrack raceTrack) {
		uiManager.LoadRace<GameEventRace>(raceTrack);
		yield return WaitFor(new SceneLoadedStartsWith("Race" + raceTrack));
		yield return WaitFor(new ObjectAppeared<GameEventRace>());
		RaceCutSceneHintController cutScene = (GameObject.FindObjectOfType<RaceCutSceneHintController>()) as RaceCutSceneHintController;
		if (cutScene != null) {
			yield return WaitScreenAppeared<RaceCutSceneHintController>();
			InputWrapper.anyInput = true;
			yield return WaitScreenDisappeared<RaceCutSceneHintController>();
		}
		yield return WaitFor(new ObjectAppeared<FinishCheckerOnTick>());
		yield return WaitFor(new ObjectAppeared<DragHud>());
		yield return new  WaitForSeconds(1);
		yield return StartCoroutine(MeasureFrameTime(2));
		FillResults(raceTrack + " / Before start", averageFrameTime, fps);
		yield return StartCoroutine(RunRaceWithMeasureFrameTime());
		// At this point averageFrameTime and fps still hold the 7 s sample that
		// RunRaceWithMeasureFrameTime took while driving, because nothing measures after it.
		FillResults(raceTrack + " / RaceInPgogress", averageFrameTime, fps);
	}

	/// <summary>
	/// Same settle-then-measure pattern as the race scenes: wait 1 s after the scene loads, then
	/// sample for 2 s, giving one result per menu scene.
	/// </summary>
	private IEnumerator LoadCustomScene(SceneName sceneName) {
		yield return LoadScene(sceneName);
		yield return WaitFor(new SceneLoaded(sceneName));
		yield return new WaitForSeconds(1);
		yield return StartCoroutine(MeasureFrameTime(2));
		FillResults(sceneName.ToString(), averageFrameTime, fps);
	}

	/// <summary>
	/// Presses the accelerator, waits 3 s, then samples 7 s of driving into the shared fields.
	/// After that it drives the race to its end so the result screen appears before the next scene
	/// loads.
	/// </summary>
	protected IEnumerator RunRaceWithMeasureFrameTime() {
		var hud = FindObjectOfType<DragHud>();
		yield return WaitFor(() => hud.Shown);
		var playerController = (GameObject.FindObjectOfType(typeof(DragPlayerController))) as DragPlayerController;
		yield return Press("Hud/Button-Accelerator");
		yield return new WaitForSeconds(3);
		yield return StartCoroutine(MeasureFrameTime(7));
		// Waits until the controller has passed fixed tick 250 before gear shifting starts.
		yield return WaitFor(() => playerController.CurrentFixedTick > 250);

		// On each fixed step, shifts gear when the HUD's RPM grade is PERFECT or OVERREV. The loop
		// stops when the race ends, the engine blows, or the HUD is no longer active.
		while(!playerController.IsEnded && !playerController.EngineBlown && hud.isActiveAndEnabled) {
			yield return new WaitForFixedUpdate();
			if (hud.RpmGrade == Grade.PERFECT || hud.RpmGrade == Grade.OVERREV) {
				yield return Press("Hud/Button-Gear");
			}
		}

		yield return WaitScreenAppeared<RaceResultScreenController>();
		yield return new WaitForSeconds(1);
	}
}

/// <summary>
/// Completes the race end locally: it builds a RaceEndResponse from the current profile, empty
/// awards and the race time, using 0 when details is null. It passes the profile to responseHandler
/// and calls onSuccess synchronously. onFailure is never called.
/// </summary>
class PerformanceTestGameEventMagnager : OfflineGameEventManager {
	public override void EndRace(GameEvent gameEvent, RaceDetails details, Action onSuccess, Action onFailure, bool cheatWin, bool disqualified) {
		var raceEndResponse = new RaceEndResponse();
		raceEndResponse.Profile = this.Settings.Profile.Thrift;
		raceEndResponse.Awards = new RaceAwards();
		raceEndResponse.VerifiedRaceTime = details != null ? details.RaceTime : 0;
		gameEvent.RaceEndResponse = raceEndResponse;
		this.responseHandler.Profile(raceEndResponse.Profile);
		onSuccess();
	}
}

/// <summary>
/// One scene measurement. ReportTest formats it for the text report, and FillForm posts it as a
/// form row with frame time and FPS rounded to one decimal, for example 16.666 becomes "16.7".
/// </summary>
struct PerformanceTestResult {
	public string SceneName;
	public float AverageFrameTime;
	public float FPS;

	public PerformanceTestResult(string sceneName, float averageFrameTime, float fps) {
		SceneName = sceneName;
		AverageFrameTime = averageFrameTime;
		FPS = fps;
	}

		public string ReportTest() {
		return " SceneName: " + SceneName + "|| AverageFrameTime: " + AverageFrameTime + "|| FPS: " + FPS;
	}

	public IEnumerator FillForm(string url) {
		WWWForm form = new WWWForm();
		form.AddField("entry.1694622594", SceneName);
		form.AddField("entry.689232621", AverageFrameTime.ToString("0.0"));
		form.AddField("entry.1088822132", FPS.ToString("0.0"));
		var rawData = form.data;
		WWW www = new WWW(url, rawData);
		yield return new WaitUntil(() => {return www.isDone;});
	}
}

/// <summary>
/// The result key. FillForm posts Quality, adding " || Rain" when rain is enabled, so quality 2
/// with rain is sent as "2 || Rain".
/// </summary>
struct QualitySettingsResult {
	public int Quality;
	public bool IsRainEnabled;

	public QualitySettingsResult(int quality, bool isRainEnabled) {
		Quality = quality;
		IsRainEnabled = isRainEnabled;
	}

	public string ReportTest() {
		return "----- Settings: Quality: " + Quality + " || IsRainEnabled: " + IsRainEnabled + "\n";
	}

	public IEnumerator FillForm(string url) {
		string rain = string.Empty;
		if (IsRainEnabled) {
			rain = " || Rain";
		}
		WWWForm form = new WWWForm();
		form.AddField("entry.1961280288", Quality + rain);
		var rawData = form.data;
		WWW www = new WWW(url, rawData);
		yield return new WaitUntil(() => {return www.isDone;});
	}

}
