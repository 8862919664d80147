using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;
using UnityEngine;

/// <summary>
/// From the start: the map's underground pin, its entry popup, the ready room with its
/// four rivals, the boosters, and a race against the rival picked; each win opens the ready room
/// again on the next stage, and the fourth completes the challenge: the prize cards show the
/// stage prizes won.
/// </summary>
public class UndergroundChallengeTest : StartedGame
{
	[Test]
	public void FourWinsCompleteTheChallengeAndShowItsPrize()
	{
		var uiManager = NewPlayerInTheGarage();
		OpenTheMap();
		uiManager.GetScreen<VMMapPanel>().OnPinClick(EventType.UNDERGROUND_CHALLENGE);
		Engine.Run(2f);
		uiManager.GetScreen<MapBriefingUndergroundChallengeController>().OnEnterUndergroundChallenge();
		Engine.Run(2f);
		uiManager.GetScreen<VMUndergroundConfirmationPopup>().Enter();
		Engine.Run(2f);
		GameEvent challenge = Settings.Profile.PlayerCars.CurrentCar.FindEventByType(EventType.UNDERGROUND_CHALLENGE);
		// The ready room shows each stage's prize: its funds (100 more a stage) and its prize card,
		// blue, the last stage's yellow.
		Transform room = uiManager.GetScreen<VMUndergroundReadyRoom>().transform.Find("List-Race");
		Assert.AreEqual("100", room.Find("CurrentStage/Label-Prize").GetComponent<UILabel>().text);
		Assert.AreEqual("MagicBox-blue-mini", room.Find("CurrentStage/Label-PrizeCard").GetComponent<UILabel>().text);
		Assert.AreEqual("400", room.Find("Stages/Stage 2/Label-Prize").GetComponent<UILabel>().text);
		Assert.AreEqual("MagicBox-yellow-mini", room.Find("Stages/Stage 2/Label-PrizeCard").GetComponent<UILabel>().text);

		for (int stage = 1; stage <= 4; stage++)
		{
			uiManager.GetScreen<VMUndergroundReadyRoom>().OnOpponent1Clicked();
			Engine.Run(2f);
			uiManager.GetScreen<VMUndergroundBoosters>().Race();
			var result = DragToTheResult();
			Assert.IsTrue(result.playerStatistics.Winner, "stage " + stage);
			Assert.AreEqual(stage, challenge.WinsCount);
			result.OnRacePressed();
			Engine.Run(3f);
			uiManager.GetScreen<VMRaceAwardsScreen>().OnBlueprintsOkPressed();
			Engine.Run(4f);
			if (stage < 4)
				Assert.AreEqual(EventState.STARTED, challenge.State);
		}
		Assert.AreEqual(EventState.COMPLETED, challenge.State);
		var prize = uiManager.GetScreen<UndergroundResultsController>();
		Assert.IsNotNull(prize);
		Assert.AreEqual("1000", prize.transform.Find("prizeLabel/prizeLabel").GetComponent<UILabel>().text);
	}
}
