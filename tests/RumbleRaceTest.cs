using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;
using UnityEngine;

/// <summary>
/// From the start: the rumble screen (which the host opens) shows the offline sets, the
/// player enters the gold group (the entry is paid), the briefing lobby waits while the group fills
/// and starts, the rumble race runs to the line on PERFECT shifts, and the result screen lists the
/// group's places, the player's share of the bank paid.
/// </summary>
public class RumbleRaceTest : StartedGame
{
	[Test]
	public void EnterRaceAndSeeTheGroupsResults()
	{
		var uiManager = NewPlayerInTheGarage();

		int gold = Settings.Profile.PremiumFunds;
		var topBar = N2ORootContext.GetContext<NDataTopCarInfo>();
		var screen = uiManager.Open<RandomRumbleScreen>();
		Engine.Run(0.5f);
		// The credits group asks more than a player has: the funds check refuses it.
		screen.GetComponentsInChildren<RandomRumbleGroupElement>()[1].JoinRumbleGroup();
		Engine.Run(0.5f);
		Assert.IsNull(uiManager.GetScreen<RandomRumbleBriefingScreen>());
		Assert.AreEqual(gold, Settings.Profile.PremiumFunds);
		screen.GetComponentsInChildren<RandomRumbleGroupElement>()[0].JoinRumbleGroup();
		Engine.Run(0.5f);
		Assert.IsNotNull(uiManager.GetScreen<RandomRumbleBriefingScreen>());
		Assert.AreEqual(gold - 10, Settings.Profile.PremiumFunds);
		Assert.AreEqual(gold - 10, topBar.FundsPremium);

		RumbleRace race = null;
		for (int frame = 0; frame < 2000 && race == null; frame++)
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
		Engine.Run(5f);
		Assert.AreEqual(10, result.transform.Find("leaderboardRoot/leaderboardRoot").childCount);
		RumbleStatusResponse status = null;
		DependencyInjector.Resolve<RumbleEventManager>().SendRumbleStatusRequest(0, r => status = r, e => Assert.Fail(e.Message));
		Assert.AreEqual(RumbleState.COMPLETED, status.Status.State);
		// Ten entries of 10 gold less the 10% commission: 45, 27 and 18 for the first three.
		int rank = status.Status.Leaderboard.Player.Entry.Rank;
		Assert.AreEqual(gold - 10 + (rank == 1 ? 45 : rank == 2 ? 27 : rank == 3 ? 18 : 0), Settings.Profile.PremiumFunds);
		Assert.AreEqual("ShowMenu", result.GetComponent<Planimator>().CurrentState);

		// Entered again, the briefing's back returns the entry and the rumble screen in the lobby,
		// whose back goes to the lobby's greeting.
		gold = Settings.Profile.PremiumFunds;
		result.ContinueToRumble();
		Engine.Run(1f);
		uiManager.GetScreen<RandomRumbleBriefingScreen>().OnBackPressed();
		Engine.Run(3f);
		Assert.AreEqual(gold, Settings.Profile.PremiumFunds);
		uiManager.GetScreen<RandomRumbleScreen>().OnBackPressed();
		Engine.Run(1f);
		Assert.IsNotNull(uiManager.GetScreen<LobbyScreen>());
	}
}
