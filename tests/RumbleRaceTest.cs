using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;
using UnityEngine;

/// <summary>
/// Job 22 from the start, with the offline rumble sets in the session as the game's UI test puts
/// them: the player enters the gold group from the rumble screen (the entry is paid), the briefing
/// lobby waits until the group starts, the rumble race runs to the line on PERFECT shifts, and the
/// result screen lists the group's places once the rumble is completed.
/// </summary>
public class RumbleRaceTest : StartedGame
{
	[Test]
	public void EnterRaceAndSeeTheGroupsResults()
	{
		DependencyInjector.Resolve<LoginManager>().RegisterPlayerAndLogin(null);
		Engine.Run(2f);
		var uiManager = DependencyInjector.Resolve<UIManager>();
		uiManager.GetScreen<FirstCarController>().OnOkPressed();
		Engine.Run(2f);

		var rumbles = (OfflineRumbleEventManager)DependencyInjector.Resolve<RumbleEventManager>();
		Settings.Profile.Session.RumbleSets = rumbles.CreateRumblerSet();
		Settings.Profile.PremiumFunds = 100;
		var screen = uiManager.Open<RandomRumbleScreen>();
		Engine.Run(0.5f);
		screen.GetComponentsInChildren<RandomRumbleGroupElement>()[0].JoinRumbleGroup();
		Engine.Run(0.5f);
		Assert.IsNotNull(uiManager.GetScreen<RandomRumbleBriefingScreen>());
		Assert.AreEqual(90, Settings.Profile.PremiumFunds);

		rumbles.SetRumbleStatusResponse(RumbleState.STARTED);
		RumbleRace race = null;
		for (int frame = 0; frame < 400 && race == null; frame++)
		{
			Engine.Frame(0.02f);
			race = Object.FindObjectOfType<RumbleRace>();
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
		Engine.Run(2f);
		var result = uiManager.GetScreen<RandomRumbleResultScreen>();
		Assert.IsNotNull(result);

		rumbles.SetRumbleStatusResponse(RumbleState.COMPLETED, 0, rumbles.CreateRumblerLeaderboard(5, new Price { PremiumAmount = 20 }));
		Engine.Run(5f);
		Assert.AreEqual(5, result.transform.Find("leaderboardRoot/leaderboardRoot").childCount);
		Assert.AreEqual("ShowMenu", result.GetComponent<Planimator>().CurrentState);
	}
}
