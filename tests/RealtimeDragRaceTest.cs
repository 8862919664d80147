using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;
using UnityEngine;

/// <summary>
/// From the start: the map's realtime pin shows its briefing and Race opens the opponent search; the offline search
/// finds a bot, the bets round (the offline server starts the race at once) loads the race, the
/// player shifts on PERFECT to the line and the result screen shows the realtime race.
/// </summary>
public class RealtimeDragRaceTest : StartedGame
{
	[Test]
	public void SearchBetsRaceAndResultAgainstTheBot()
	{
		var uiManager = NewPlayerInTheGarage();

		// The map's realtime pin, its briefing (the offline status: the eighth mile), and its race button.
		OpenTheMap();
		uiManager.GetScreen<VMMapPanel>().OnPinClick(EventType.REAL_TIME_SIMPLE);
		Engine.Run(2f);
		var briefing = (GameSimpleRTMEventModel)DependencyInjector.Resolve<GameEventManager>().GameEventsList.SelectedEvent;
		CollectionAssert.AreEqual(new[] { Distance.DISTANCE_1_8 }, briefing.Distances);
		Assert.IsNotNull(uiManager.GetScreen<MapBriefingRealtimeMultiplayerController>());
		UICamera.Tap(GameObject.Find("Button-Race"));
		Engine.Run(0.5f);
		var search = uiManager.GetScreen<SearchOnlineLoadingController>();
		var realtime = DependencyInjector.Resolve<DragRealtimeGameManager>();
		Assert.IsTrue(realtime.BotRace);
		Assert.AreEqual(realtime.SearchResponse.Race.Opponent.Opponent.Name, search.transform.Find("opponentNameLabel/opponentNameLabel").GetComponent<UILabel>().text);

		// The bets round has the offline server's word: the race starts.
		var status = search.transform.Find("Bets/Status/Status").GetComponent<UnityEngine.UI.Text>();
		Assert.AreEqual("labelProRTMStatusStartRace".Localize(), status.text);

		RaceRealTime race = null;
		for (int frame = 0; frame < 400 && race == null; frame++)
		{
			Engine.Frame(0.02f);
			race = Object.FindObjectOfType<RaceRealTime>();
		}
		Assert.IsNotNull(race);
		Engine.Run(2f);
		DragRaceEnvironment strip = DependencyInjector.Resolve<EnvironmentManager>().GetDragRaceEnvironment();
		DragHud hud = strip.PlayerController.DragHud;
		hud.AcceleratorDown();
		for (int tick = 0; tick < 3000 && !strip.PlayerController.Finished; tick++)
		{
			Engine.Frame(Time.fixedDeltaTime);
			if (hud.RpmGrade == Grade.PERFECT)
				hud.Gear();
		}
		Assert.IsTrue(strip.PlayerController.Finished);

		Engine.Run(5f);
		var result = uiManager.GetScreen<RaceResultScreenController>();
		Assert.IsNotNull(result);
		Assert.AreEqual((int)EventType.REALTIME_BET, result.Type);
		// The bot replays its recording: it shifts and makes the line too.
		Assert.Greater(strip.OpponentCar.Gear, 1);
		Assert.AreNotEqual("DNF", result.transform.Find("opponentTimeLabel/opponentTimeLabel").GetComponent<UILabel>().text);

		// Continue shows the rewards, whose Continue leaves the strip for the garage.
		result.OnContinuePressed();
		Engine.Run(2f);
		uiManager.GetScreen<RaceRewardsScreenController>().OnContinuePressed();
		Engine.Run(5f);
		Assert.AreEqual("Garage", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
	}
}
