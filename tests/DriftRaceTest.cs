using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// From the start: a new player picks the map's drift pin and races (the drift scene opens
/// its briefing), starts the race and picks the steering buttons on the controls screen; on the dock
/// the car accelerates by itself, the player holds the right steering button and pulls the
/// handbrake once at speed, so the rear slides out and the drift scores; when the race time is up
/// the result screen shows the banked total, which the drift leaderboard keeps as the player's
/// best, and the next briefing lists.
/// </summary>
public class DriftRaceTest : StartedGame
{
	[Test]
	public void DriftFromTheBriefingScoresAndShowsItsResult()
	{
		var uiManager = NewPlayerInTheGarage();

		// The map's drift pin, and its briefing's race button.
		OpenTheMap();
		uiManager.GetScreen<VMMapPanel>().OnPinClick(EventType.DRIFT);
		Engine.Run(2f);
		UICamera.Tap(GameObject.Find("Button-Race"));
		Engine.Run(4f);
		var briefing = uiManager.GetScreen<DriftBriefingScreen>();
		Assert.IsNotNull(briefing);
		briefing.OnRacePressed();
		Engine.Run(2f);
		Assert.AreEqual("RaceDock", SceneManager.GetActiveScene().name);
		var race = Object.FindObjectOfType<DriftRace>();
		Assert.IsNotNull(race);
		// A first drift race asks for the controls, the game held meanwhile.
		var controls = uiManager.GetScreen<DriftControlsScreen>();
		Assert.IsNotNull(controls);
		Assert.AreEqual(0f, Time.timeScale);
		controls.SetControls("buttons");
		Engine.Run(0.5f);
		Assert.AreEqual(1f, Time.timeScale);
		Assert.IsTrue(race.Running);

		var hud = Object.FindObjectOfType<DriftHudButtonSteering>();
		GameObject right = hud.transform.Find("rightButton/rightButton").gameObject;
		GameObject handbrake = hud.transform.Find("handBrakeButton/handBrakeButton").gameObject;
		var car = Object.FindObjectOfType<CarDriftRace>();
		for (int tick = 0; tick < 1500 && car.SpeedKMH < 90f; tick++)
			Engine.Frame(Time.fixedDeltaTime);
		Assert.Greater(car.SpeedKMH, 90f);

		right.SendMessage("OnPress", true);
		handbrake.SendMessage("OnPress", true);
		Engine.Run(0.4f);
		handbrake.SendMessage("OnPress", false);
		Engine.Run(4f);
		right.SendMessage("OnPress", false);
		// The drift is banked once the car has run straight for a while.
		for (int tick = 0; tick < 500 && race.TotalScore <= 0d; tick++)
			Engine.Frame(Time.fixedDeltaTime);
		Assert.Greater(race.TotalScore, 0d);

		for (int tick = 0; tick < 6000 && !race.Finished; tick++)
			Engine.Frame(Time.fixedDeltaTime);
		Assert.IsTrue(race.Finished);
		Engine.Run(1f);
		var result = uiManager.GetScreen<DriftResultScreen>();
		Assert.IsNotNull(result);
		Assert.AreEqual(((int)race.TotalScore).ToString(), result.transform.Find("totalScoreText/totalScoreText").GetComponent<UnityEngine.UI.Text>().text);

		var leaderboard = DependencyInjector.Resolve<LeaderboardManager>();
		EVTELIX.Network.Thrift.Model.DriftLeaderboardResponse best = null;
		leaderboard.GetDriftLeaderBoard(response => best = response);
		Assert.AreEqual(race.TotalScore, new Fint(best.Leaderboard.PlayerEntry.TotalScore).ToDouble());

		// The next briefing, through the lobby, the garage and the map, lists that best in its rows.
		result.Exit();
		Engine.Run(3f);
		uiManager.GetScreen<LobbyScreen>().OnGaragePressed();
		Engine.Run(3f);
		uiManager.GetScreen<VMGarageMain>().Map();
		Engine.Run(6f);
		uiManager.GetScreen<VMMapPanel>().OnPinClick(EventType.DRIFT);
		Engine.Run(2f);
		UICamera.Tap(GameObject.Find("Button-Race"));
		Engine.Run(4f);
		briefing = uiManager.GetScreen<DriftBriefingScreen>();
		Assert.AreEqual(((int)race.TotalScore).ToString(), briefing.transform.Find("bestScoreText/bestScoreText").GetComponent<UnityEngine.UI.Text>().text);
		Assert.IsNull(uiManager.GetScreen<Alert>());
	}
}
