using System;
using UnityEngine;

/// <summary>
/// Lies in a scene and opens the scene's first screen once the scene has started: the screen
/// that the loader asked for, or the scene's own default.
/// </summary>
public abstract class SceneInitializer : MonoBehaviour
{
	/// <summary>
	/// The prefab of the screen the next scene opens first; set by UIManager.LoadScene and used
	/// once.
	/// </summary>
	public static string OverrideScreenPrefab;

	[Inject]
	protected UIManager uiManager;

	protected abstract Type GetDefaultSceneFirstScreenType();

	protected abstract void SceneInitialized();

	protected virtual void Start()
	{
		DependencyInjector.Inject(this);
		SceneInitialized();
	}

	protected void OpenFirstScreen()
	{
		string prefab = OverrideScreenPrefab;
		OverrideScreenPrefab = null;
		if (string.IsNullOrEmpty(prefab))
			prefab = UIManager.GetPrefabName(GetDefaultSceneFirstScreenType());
		uiManager.OpenFirstScreen(prefab);
	}
}
