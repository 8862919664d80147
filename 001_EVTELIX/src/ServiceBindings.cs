using System.Collections.Generic;
using System.IO;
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
		DependencyInjector.ReplaceComponent<SystemTools>(new EditorSystemTools());
		var loader = new SettingsLoader(SystemInfo.deviceUniqueIdentifier, string.Empty, Path.Combine(Application.persistentDataPath, SETTINGS_FILE));
		Bind<Settings>(loader.Load());
		// Bound instances get their dependencies once all are bound, so each finds the others'
		// offline forms.
		foreach (object service in bound)
		{
			DependencyInjector.Inject(service);
		}
	}

	private void Bind<T>(T service)
	{
		DependencyInjector.ReplaceComponent<T>(service);
		bound.Add(service);
	}
}
