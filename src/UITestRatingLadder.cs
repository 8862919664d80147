/*
 * Checks that the distance picked for a rating ladder race is still selected when the briefing
 * screen is reopened after the race. Init marks RATING_LADDER as the last played event type and
 * loads events for the current car. The test opens the lobby and waits for the rating ladder
 * tile's loading indicator to disappear. It then runs CheckRatingLadderRace with DISTANCE_1_8 and
 * then DISTANCE_1_4, each starting and ending on the lobby screen.
 */
using System.Collections;
using EVTELIX;
using UnityEngine;

public class UITestRatingLadder : UITestWithRaces
{
	private Settings settings;

	public UITestRatingLadder()
	{
	}

	[UISetUpAttribute]
	public void Init()
	{
		settings = DependencyInjector.Resolve<Settings>();
		settings.Profile.CrossSessionData.LastPlayedEventType = (int)EVTELIX.Network.Thrift.Model.EventType.RATING_LADDER;

		var gameEventManager = DependencyInjector.Resolve<GameEventManager>();
		gameEventManager.LoadEventsForCurrentCar();
	}

	[UITestAttribute]
	public IEnumerable RatingLadderSelectedDistanceDoesNotChangedAfterRace()
	{
		yield return LoadScene(SceneName.Lobby);
		yield return WaitScreenAppeared<LobbyScreen>();
		yield return WaitFor(new UITest.ObjectDisappeared("EventTile-" + EVTELIX.Network.Thrift.Model.EventType.RATING_LADDER + "/Loading"));

		yield return StartCoroutine(CheckRatingLadderRace(EVTELIX.Network.Thrift.Model.Distance.DISTANCE_1_8));
		yield return StartCoroutine(CheckRatingLadderRace(EVTELIX.Network.Thrift.Model.Distance.DISTANCE_1_4));
	}

	private IEnumerator CheckRatingLadderRace(EVTELIX.Network.Thrift.Model.Distance distance)
	{
		yield return Press("NavigationButtons/Button-3");
		yield return Press("EventTile-" + EVTELIX.Network.Thrift.Model.EventType.RATING_LADDER);
		yield return WaitScreenAppeared<MapBriefingRatingLadderController>();

		// Defaults to the 1/8 button, and the switch maps other distances to their button names.
		// For example, DISTANCE_1_4 gives "02-Radio-1-4", and any distance not listed keeps the
		// default.
		var radioButtonName = "01-Radio-1-8";

		switch (distance)
		{
			case EVTELIX.Network.Thrift.Model.Distance.DISTANCE_1_4:
				radioButtonName = "02-Radio-1-4";
				break;
			case EVTELIX.Network.Thrift.Model.Distance.DISTANCE_1_2:
				radioButtonName = "03-Radio-1-2";
				break;
			case EVTELIX.Network.Thrift.Model.Distance.DISTANCE_1:
				radioButtonName = "04-Radio-1";
				break;
		}

		yield return Press("Distance/" + radioButtonName);

		yield return WaitScreenAppeared<MapBriefingRatingLadderController>();
		yield return Press("Button-Race");
		yield return WaitFor(new UITest.SceneLoadedStartsWith("Race"));
		yield return WaitFor(new UITest.ObjectAppeared<GameEventRace>());
		yield return StartCoroutine(StartRaceScene());

		yield return StartCoroutine(RunRaceOnPerfects());

		yield return StartCoroutine(CheckWinRaceResultScreen());
		yield return WaitScreenAppeared<LobbyScreen>();

		yield return Press("NavigationButtons/Button-3");
		yield return Press("EventTile-" + EVTELIX.Network.Thrift.Model.EventType.RATING_LADDER);
		yield return WaitScreenAppeared<MapBriefingRatingLadderController>();

		// Checks the selection by waiting for the first child of the chosen radio button to
		// appear; that child's name is read at runtime rather than hard-coded.
		yield return WaitFor(new UITest.ObjectAppeared("Distance"));
		var radioButton = GameObject.Find("Distance/" + radioButtonName);
		var pointName = radioButton.transform.GetChild(0).name;
		yield return WaitFor(new UITest.ObjectAppeared("Distance/" + radioButtonName + "/" + pointName));
		
		// Goes back to the lobby and waits for it, so a following call starts from the same screen
		// as the first.
		yield return PressBack();
		yield return WaitScreenDisappeared<MapBriefingRatingLadderController>();
		yield return WaitScreenAppeared<LobbyScreen>();
	}
}
