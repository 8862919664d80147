using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;
using UnityEngine;

/// <summary>
/// From the start: on the rating ladder's briefing the player taps a distance radio; the
/// ladder is prepared again at that distance, the tapped radio is marked, and its race button races
/// it to the result, which shows the player's time; back on the map the other distance is picked
/// and raced too.
/// </summary>
public class RatingLadderTest : StartedGame
{
	[Test]
	public void TwoDistancesPickedOnTheBriefingAreRaced()
	{
		var uiManager = NewPlayerInTheGarage();
		OpenTheMap();
		GameEvent ladder = Settings.Profile.PlayerCars.CurrentCar.FindEventByType(EventType.RATING_LADDER);

		foreach (var radio in new[] { "02-Radio-1-4:DISTANCE_1_4", "01-Radio-1-8:DISTANCE_1_8" })
		{
			var distance = (Distance)System.Enum.Parse(typeof(Distance), radio.Split(':')[1]);
			RunUntil(() => uiManager.GetScreen<VMMapPanel>(), 10f).OnPinClick(EventType.RATING_LADDER);
			Engine.Run(2f);
			string path = "ContentWidget/RatingLadder/Distance/" + radio.Split(':')[0];
			uiManager.GetScreen<MapBriefingRatingLadderController>().transform.Find(path).SendMessage("OnClick");
			Engine.Run(2f);
			Assert.AreEqual(distance, ladder.CurrentDistance);
			Assert.IsTrue(ladder.IsRacePrepareResponseValid());
			// The briefing shown again marks the distance picked.
			Assert.IsTrue(uiManager.GetScreen<MapBriefingRatingLadderController>().transform.Find(path + "/Mark").gameObject.activeSelf);

			UICamera.Tap(uiManager.GetScreen<MapBriefingRatingLadderController>().transform.Find("ContentWidget/RatingLadder/Button-Race").gameObject);
			var result = DragToTheResult();
			Assert.AreEqual(distance, ladder.RaceStartResponse.OpponentGame.RaceDetails.Distance);
			// The result's main view shows the player's time.
			var main = RunUntil(() => uiManager.GetScreen<VMResultScreenMain>(), 2f);
			Assert.AreEqual(result.playerStatistics.ServerTime.ToLocalizedSec(noSec: true), main.transform.Find("Label-PlayerTime").GetComponent<UILabel>().text);
			result.OnRacePressed();
			Engine.Run(3f);
			RunUntil(() => uiManager.GetScreen<VMRaceAwardsScreen>(), 3f).OnBlueprintsOkPressed();
			Engine.Run(4f);
		}
	}

	static T RunUntil<T>(System.Func<T> what, float seconds) where T : class
	{
		for (float t = 0f; t < seconds && what() == null; t += 0.1f)
			Engine.Run(0.1f);
		T found = what();
		Assert.IsNotNull(found, typeof(T).Name);
		return found;
	}
}
