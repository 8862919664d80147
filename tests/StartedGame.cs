using System;
using System.IO;
using NUnit.Framework;
using UnityEngine;
using UnityEngine.SceneManagement;
using Settings = EVTELIX.Settings;

/// <summary>
/// Starts the game as the host does, on a data folder of its own. A second start on the same
/// folder is the player coming back.
/// </summary>
public abstract class StartedGame
{
	private string data;

	[SetUp]
	public void FirstStart()
	{
		data = Path.Combine(Path.GetTempPath(), "offline-start-" + Guid.NewGuid());
		Start();
	}

	/// <summary>
	/// What the host's Program does: the scene and prefab tables, the start scene, frames.
	/// </summary>
	protected void Start()
	{
		Environment.SetEnvironmentVariable("GAME_DATA_DIR", data);
		// A start is a new process: what the last one kept across scenes (the UI root, loading
		// screens still waiting to load a scene) goes with it.
		foreach (Transform kept in UnityEngine.Object.FindObjectsOfType<Transform>())
		{
			if (kept != null && kept.parent == null)
				UnityEngine.Object.DestroyImmediate(kept.gameObject);
		}
		DependencyInjector.components.Clear();
		// The UI root's caches are static, so a new process starts them empty.
		foreach (var field in typeof(UIRootManager).GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public))
		{
			if (field.GetValue(null) is System.Collections.IDictionary cache)
				cache.Clear();
			else if (!field.IsLiteral && !field.IsInitOnly)
				field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
		}
		SceneManager.BuildScenes.Clear();
		Scenes.Register();
		Prefabs.Register();
		SceneManager.LoadScene(0);
		Engine.Run(0.5f);
	}

	protected static Settings Settings
	{
		get { return DependencyInjector.Resolve<Settings>(); }
	}
}
