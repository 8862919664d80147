using System;
using System.Collections.Generic;
using NUnit.Framework;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// A launch that names a UI test ("Fixture.Test") starts on the "run-tests" scene, whose
/// runner (UITestsRunnerOnline) runs that first-commit UI test in the started game to its end.
/// A launch naming a test its fixture lacks runs none and fails, as one naming no fixture; a press
/// whose wait times out fails the test once and presses nothing.
/// </summary>
public class UITestRunTests : StartedGame
{
	private readonly List<string> log = new List<string>();

	private void Logged(string message, string stackTrace, LogType type)
	{
		log.Add(type + ": " + message);
	}

	[OneTimeSetUp]
	public void NameTheFixture()
	{
		Environment.SetEnvironmentVariable(StandaloneSystemTools.TEST_FIXTURE, "UITestCareerRaces.MessagesOnStartDisplayed");
		Application.logMessageReceived += Logged;
	}

	[OneTimeTearDown]
	public void Forget()
	{
		Application.logMessageReceived -= Logged;
		Environment.SetEnvironmentVariable(StandaloneSystemTools.TEST_FIXTURE, null);
	}

	[Test]
	public void RunTestsSceneRunsTheNamedUITestToItsEnd()
	{
		for (int second = 0; second < 30 && !log.Exists(line => line.Contains("UI TESTS")); second++)
			Engine.Run(1f);

		Assert.Contains("Log: Loaded scene \"run-tests\"", log);
		Assert.Contains("Log: UITest UITestCareerRaces.MessagesOnStartDisplayed", log);
		Assert.Contains("Log: UITest UITestCareerRaces finished", log);
		Assert.Contains("Log: UI TESTS PASSED", log);
		Assert.IsEmpty(log.FindAll(line => line.StartsWith("Error") || line.StartsWith("Exception")));
		// The test put the game on an offline player and waited for the garage hub.
		Assert.AreEqual("Garage", SceneManager.GetActiveScene().name);
		Assert.AreEqual(OfflineModeManager.STARTER_CAR, Settings.Profile.PlayerCars.CurrentCar.StockCar.AssetName);
		Assert.IsNotNull(DependencyInjector.Resolve<UIManager>().GetScreen<VMGarageMain>());
	}

	[Test]
	public void AnUnknownTestNameIsRefused()
	{
		// The game started by the fixture's name is left; a new launch names the unknown test.
		var lines = Launch("UITestRace.NoSuchTest", 10);

		Assert.Contains("Log: UI TESTS FAILED", lines);
		Assert.IsFalse(lines.Exists(line => line.StartsWith("Log: UITest ") || line.Contains("UI TESTS PASSED")));
	}

	[Test]
	public void APressWhoseWaitTimesOutStopsThereAndFailsOnce()
	{
		// The test waits for a lobby button the repository does not have (the README's UI tests).
		var lines = Launch("UITestCarRepair.RepairFromGarage", 30);

		Assert.AreEqual(1, lines.FindAll(line => line == "Log: UI TESTS FAILED").Count);
		Assert.IsTrue(lines.Exists(line => line.Contains("TimeoutException")));
		Assert.IsFalse(lines.Exists(line => line.Contains("NullReferenceException")));
	}

	/// <summary>
	/// A new launch naming the test, run until the runner ends it; the fixture's own test is named
	/// again for the next start.
	/// </summary>
	private List<string> Launch(string test, int seconds)
	{
		Environment.SetEnvironmentVariable(StandaloneSystemTools.TEST_FIXTURE, test);
		log.Clear();
		Start();
		for (int second = 0; second < seconds && !log.Exists(line => line.Contains("UI TESTS")); second++)
			Engine.Run(1f);
		var lines = new List<string>(log);
		log.Clear();
		Environment.SetEnvironmentVariable(StandaloneSystemTools.TEST_FIXTURE, "UITestCareerRaces.MessagesOnStartDisplayed");
		return lines;
	}
}

