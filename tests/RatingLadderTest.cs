using System.Reflection;
using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Job 20: on the rating ladder's briefing the player presses a distance; the ladder is prepared
/// again at that distance, the pressed selector is marked, the opponent shows the win's funds, the
/// choice is kept for later, and the race loads.
/// </summary>
public class RatingLadderTest : StartedGame
{
	static GameObject Selector(Transform briefing, Distance distance)
	{
		var go = new GameObject("Radio-" + distance);
		go.SetActive(false);
		go.transform.parent = briefing;
		go.AddComponent<BoxCollider>();
		var mark = new GameObject("Mark");
		mark.transform.parent = go.transform;
		var selector = go.AddComponent<RatingLadderDistanceSelector>();
		Set(selector, "mark", mark);
		Set(selector, "distance", distance);
		go.SetActive(true);
		return mark;
	}

	static void Set(object target, string field, object value)
	{
		target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
	}

	[Test]
	public void PickedDistanceIsPreparedMarkedKeptAndRaced()
	{
		DependencyInjector.Resolve<LoginManager>().RegisterPlayerAndLogin(null);
		Engine.Run(2f);
		var uiManager = DependencyInjector.Resolve<UIManager>();
		uiManager.GetScreen<FirstCarController>().OnOkPressed();
		Engine.Run(2f);
		DependencyInjector.Resolve<GameEventManager>().LoadEventsForCurrentCar();
		Engine.Run(1f);
		var car = Settings.Profile.PlayerCars.CurrentCar;
		var events = N2ORootContext.GetContext<NDataGameEvents>();
		events.RefillEvents(car.Events, car.LockedEvents);
		events.SelectEventByType(EventType.RATING_LADDER);
		Assert.AreEqual(EventType.RATING_LADDER, events.List.SelectedItem.EventType);

		var briefing = new GameObject("Briefing-RatingLadder").transform;
		GameObject eighth = Selector(briefing, Distance.DISTANCE_1_8);
		GameObject quarter = Selector(briefing, Distance.DISTANCE_1_4);
		Engine.Frame(0.02f);
		quarter.transform.parent.SendMessage("OnClick");
		Engine.Run(0.5f);

		GameEvent ladder = car.FindEventByType(EventType.RATING_LADDER);
		Assert.AreEqual(Distance.DISTANCE_1_4, ladder.ManualDistance);
		Assert.IsTrue(ladder.IsRacePrepareResponseValid());
		Assert.AreEqual(Distance.DISTANCE_1_4, Settings.LastRatingLadderSelectedDistance);
		Assert.IsTrue(quarter.activeSelf);
		Assert.IsFalse(eighth.activeSelf);
		// The opponent offered shows what a win pays.
		Assert.AreEqual(100, events.List.SelectedItem.Opponents.GetItem(0).Awards.RacePrize);

		Settings.Profile.PlayerCars.CurrentCar.MapSelectedEventType = EventType.RATING_LADDER;
		uiManager.LoadRace<GameEventRace>(ladder.RaceTrack);
		Engine.Run(2f);
		Assert.AreEqual("Race" + ladder.RaceTrack, SceneManager.GetActiveScene().name);
		Assert.IsNotNull(Object.FindObjectOfType<GameEventRace>());
	}
}
