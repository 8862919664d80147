using System;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using UnityEngine.SceneManagement;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;

/// <summary>
/// The application's events in one place: the engine's (pause and resume, frames, loaded scenes,
/// screen size, logged errors) and the game's (profile updates and switches, game event syncs,
/// language, lost synchronisation). Services subscribe here instead of being MonoBehaviours
/// themselves, and run coroutines on it.
/// </summary>
public class ApplicationEventDispatcher : MonoBehaviour
{
	/// <summary>
	/// Every error, exception or failed assertion the application logs.
	/// </summary>
	public static event Action<string, string, LogType> OnLogError;

	public event Action OnSuspend;
	public event Action OnResume;
	public event Action<float> OnUpdate;
	public event Action OnLevelLoaded;
	public event Action OnScreenSizeChanged;
	public event Action OnLanguageChange;
	public event Action OnSynchronizationLost;

	/// <summary>
	/// Before the profile takes the server's update: the profile still holds the old values.
	/// </summary>
	public event Action<EVTELIX.Profile, EVTELIX.Network.Thrift.Model.Profile> BeforeProfileUpdate;
	public event Action<EVTELIX.Profile, EVTELIX.Network.Thrift.Model.Profile> OnProfileUpdate;
	public event Action<EVTELIX.Profile> OnProfileAfterUpdate;

	/// <summary>
	/// Another profile became the current one (login, switch of stored profiles).
	/// </summary>
	public event Action<EVTELIX.Profile> OnProfileSwitched;

	public event Action<PlayerCar, ChallengeEventSyncDetails> OnGameEventsSync;

	/// <summary>
	/// Set while the game hands over to another app (a social login): the pause and resume that
	/// this causes are not passed on as OnSuspend and OnResume.
	/// </summary>
	public bool OnPauseDisabled { get; set; }

	private int screenWidth;
	private int screenHeight;

	private void Awake()
	{
		screenWidth = Screen.width;
		screenHeight = Screen.height;
		Application.logMessageReceived += HandleLog;
		SceneManager.sceneLoaded += HandleSceneLoaded;
		EVTELIX.Settings.ProfileSwitched += HandleProfileSwitched;
	}

	private void OnDestroy()
	{
		Application.logMessageReceived -= HandleLog;
		SceneManager.sceneLoaded -= HandleSceneLoaded;
		EVTELIX.Settings.ProfileSwitched -= HandleProfileSwitched;
	}

	private void Update()
	{
		OnUpdate.Fire(Time.deltaTime);
		if (Screen.width != screenWidth || Screen.height != screenHeight)
		{
			screenWidth = Screen.width;
			screenHeight = Screen.height;
			OnScreenSizeChanged.Fire();
		}
	}

	private void OnApplicationPause(bool pause)
	{
		if (OnPauseDisabled)
			return;
		if (pause)
			OnSuspend.Fire();
		else
			OnResume.Fire();
	}

	private static void HandleLog(string condition, string stackTrace, LogType type)
	{
		if (type == LogType.Error || type == LogType.Exception || type == LogType.Assert)
			OnLogError.Fire(condition, stackTrace, type);
	}

	private void HandleSceneLoaded(Scene scene, LoadSceneMode mode)
	{
		OnLevelLoaded.Fire();
	}

	private void HandleProfileSwitched(EVTELIX.Profile profile)
	{
		OnProfileSwitched.Fire(profile);
	}

	public void FireBeforeProfileUpdate(EVTELIX.Profile profile, EVTELIX.Network.Thrift.Model.Profile update)
	{
		BeforeProfileUpdate.Fire(profile, update);
	}

	public void FireOnProfileUpdate(EVTELIX.Profile profile, EVTELIX.Network.Thrift.Model.Profile update = null)
	{
		OnProfileUpdate.Fire(profile, update);
	}

	public void FireOnProfileAfterUpdate(EVTELIX.Profile profile)
	{
		OnProfileAfterUpdate.Fire(profile);
	}

	public void FireOnGameEventsSync(PlayerCar playerCar, ChallengeEventSyncDetails syncDetails = null)
	{
		OnGameEventsSync.Fire(playerCar, syncDetails);
	}

	public void FireOnLanguageChange()
	{
		OnLanguageChange.Fire();
	}

	public void FireSynchronizationLost()
	{
		OnSynchronizationLost.Fire();
	}
}
