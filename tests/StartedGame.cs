using System;
using System.IO;
using System.Linq;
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
		if (!StopsAtTutorial)
			PassTutorial();
	}

	/// <summary>
	/// A fixture about the race tutorial starts the new player in it; the others have the player
	/// go through it first (it ends in the garage, on the no-profile screen).
	/// </summary>
	protected virtual bool StopsAtTutorial
	{
		get { return false; }
	}

	/// <summary>
	/// The player's presses through the tutorial: each prompt's button, and a gear shift whenever
	/// the HUD grades the rpm perfect, until the garage has loaded.
	/// </summary>
	protected void PassTutorial()
	{
		for (int frame = 0; frame < 3000 && SceneManager.GetActiveScene().name == "RaceTutorial"; frame++)
		{
			DragHud hud = UnityEngine.Object.FindObjectOfType<DragHud>();
			if (hud != null && hud.AccelTutor)
				hud.AcceleratorDown();
			else if (hud != null && (hud.GearUpTutor || hud.RpmGrade == EVTELIX.Network.Thrift.Model.Grade.PERFECT))
				hud.Gear();
			Engine.Frame(1f / 30f);
		}
		Engine.Run(2f);
	}

	/// <summary>
	/// The new player past the tutorial: his profile made (the no-profile screen's new player) and
	/// his first car taken, in the garage.
	/// </summary>
	protected static UIManager NewPlayerInTheGarage()
	{
		DependencyInjector.Resolve<LoginManager>().RegisterPlayerAndLogin(null);
		Engine.Run(2f);
		var uiManager = DependencyInjector.Resolve<UIManager>();
		uiManager.GetScreen<FirstCarController>().OnOkPressed();
		Engine.Run(2f);
		return uiManager;
	}

	/// <summary>
	/// What the host's Program does: the scene and prefab tables, the start scene, frames.
	/// </summary>
	protected void Start()
	{
		Environment.SetEnvironmentVariable("GAME_DATA_DIR", data);
		// A start is a new process: every object of the last one goes (the UI root and loading
		// screens kept across scenes, inactive ones too), with its coroutines, delayed calls and
		// loaded assets, and time runs at its normal rate again.
		Engine.NewProcess();
		DependencyInjector.components.Clear();
		SceneInitializer.OverrideScreenPrefab = null;
		ViewModelAbstract.HardwareBackLocked = false;
		// The UI root's caches and the root data contexts are static, so a new process starts them empty.
		foreach (var field in new[] { typeof(UIRootManager), typeof(N2ORootContext) }.SelectMany(type => type.GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public)))
		{
			if (field.GetValue(null) is System.Collections.IDictionary cache)
				cache.Clear();
			else if (!field.IsLiteral && !field.IsInitOnly)
				field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
		}
		// The device's GPU is read once a process.
		typeof(GpuInfo).GetField("_instance", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, null);
		SceneManager.BuildScenes.Clear();
		Scenes.Register();
		Prefabs.Register();
		SceneManager.LoadScene(0);
		// The first scene routes on: a new player to the race tutorial, which loads behind the
		// loading screen and stops at its first prompt; a returning one to the garage.
		Engine.Run(3f);
	}

	/// <summary>
	/// The garage's map button; the map first presents its short-term leaderboard event in a
	/// message, which the player closes.
	/// </summary>
	protected static void OpenTheMap()
	{
		var uiManager = DependencyInjector.Resolve<UIManager>();
		uiManager.GetScreen<VMGarageMain>().Map();
		Engine.Run(6f);
		var message = uiManager.GetScreen<VMSimpleMessagePopup>();
		Assert.IsNotNull(message);
		message.OnOkPressed();
		Engine.Run(2f);
	}

	/// <summary>
	/// A map event's drag race, once its strip has loaded: the player launches, shifts each time the
	/// grade turns PERFECT once the car is under way (unless he keeps to first), and the result
	/// screen comes up.
	/// </summary>
	protected static VMResultScreen DragToTheResult(bool shift = true)
	{
		var uiManager = DependencyInjector.Resolve<UIManager>();
		for (int i = 0; i < 40 && UnityEngine.Object.FindObjectOfType<GameEventRace>() == null; i++)
			Engine.Run(0.5f);
		Engine.Run(2f);
		DragHud hud = DependencyInjector.Resolve<EnvironmentManager>().GetDragRaceEnvironment().PlayerController.DragHud;
		hud.AcceleratorDown();
		var last = EVTELIX.Network.Thrift.Model.Grade.NONE;
		for (int tick = 0; tick < 4000 && uiManager.GetScreen<VMResultScreen>() == null; tick++)
		{
			Engine.Frame(Time.fixedDeltaTime);
			if (shift && tick > 300 && hud.RpmGrade == EVTELIX.Network.Thrift.Model.Grade.PERFECT && last != hud.RpmGrade)
				hud.Gear();
			last = hud.RpmGrade;
		}
		var result = uiManager.GetScreen<VMResultScreen>();
		Assert.IsNotNull(result);
		return result;
	}

	protected static Settings Settings
	{
		get { return DependencyInjector.Resolve<Settings>(); }
	}
}
