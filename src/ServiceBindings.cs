using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using EVTELIX;
using UnityEngine;

/// <summary>
/// Lies in the start scene beside RuntimeTestExecutor and binds the game's abstract services to
/// the classes that serve them on this platform, before any Start injects them. The game's server
/// is not rebuilt: its offline mode answers the client's requests.
/// </summary>
public class ServiceBindings : MonoBehaviour
{
	/// <summary>
	/// The player's saved settings, under the game's data folder.
	/// </summary>
	public const string SETTINGS_FILE = "settings.dat";

	private readonly List<object> bound = new List<object>();

	private void Awake()
	{
		DependencyInjector.ReplaceComponent<SystemTools>(Application.platform == RuntimePlatform.Android ? new AndroidSystemTools() : new StandaloneSystemTools());
		// Hosts named in the code are this machine: the web requests' (WWW.Host), and the time service's.
		TimeManager.NtpHost = WWW.Host;
		var loader = new SettingsLoader(SystemInfo.deviceUniqueIdentifier, string.Empty, Path.Combine(Application.persistentDataPath, SETTINGS_FILE));
		Bind<Settings>(loader.Load());
		// The server's part: the game's offline mode answers for it.
		Bind<EVTELIX.Network.Client, OfflineClient>();
		Bind<PlayerManager, OfflinePlayerManager>();
		Bind<CrewManager, OfflineCrewManager>();
		Bind<MechanicManager, OfflineMechanicManager>();
		Bind<MarketManager, OfflineMarketManager>();
		Bind<GameEventManager, OfflineGameEventManager>();
		Bind<HolidayManager, OfflineHolidayManager>();
		Bind<CustomizationManager, OfflineCustomizationManager>();
		Bind<DriftManager, OfflineDriftManager>();
		Bind<DragRealtimeGameManager, OfflineDragRealtimeGameManager>();
		Bind<DragSearchOpponentManager, OfflineDragSearchOpponentManager>();
		Bind<RumbleEventManager, OfflineRumbleEventManager>();
		// The device's store: every purchase unpaid.
		Bind<InAppPurchaseManager, StoreInAppPurchaseManager>();
		// The platform's achievements: Google Play Games.
		Bind<AchievementsManager, GoogleAchievements>();
		// Local notifications: on an Android device set as its alarms while the game is suspended;
		// elsewhere the editor's form logs them.
		Bind<LocalNotificationService>(Application.platform == RuntimePlatform.Android ? (LocalNotificationService)new AndroidLocalNotificationService() : new EditorLocalNotificationService());
		// Bound instances get their dependencies once all are bound, so each finds the others'
		// offline forms; then each starts as a resolved one does.
		foreach (object service in bound)
		{
			DependencyInjector.Inject(service);
		}
		foreach (object service in bound)
		{
			PostConstruct(service);
		}
		DependencyInjector.Resolve<LocalNotificationService>().Init();
		// The graphics quality for this device, unless the player chose one.
		DependencyInjector.Resolve<GPUQualitySettings>().DetectQualitySettings(false);
		// The analytics that count each scene loaded (an app view hit a scene).
		DependencyInjector.Resolve<GoogleAnalytics>();
	}

	private void Bind<T>(T service)
	{
		DependencyInjector.ReplaceComponent<T>(service);
		bound.Add(service);
	}

	/// <summary>
	/// One instance of the offline form serves both its own type and the abstract service.
	/// </summary>
	private void Bind<TService, TOffline>() where TOffline : TService
	{
		var service = (TOffline)Activator.CreateInstance(typeof(TOffline), true);
		DependencyInjector.ReplaceComponent<TService>(service);
		Bind<TOffline>(service);
	}

	private static void PostConstruct(object service)
	{
		for (Type type = service.GetType(); type != null; type = type.BaseType)
		{
			MethodInfo method = type.GetMethod("PostConstruct", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
			if (method != null)
			{
				method.Invoke(service, null);
				return;
			}
		}
	}
}
