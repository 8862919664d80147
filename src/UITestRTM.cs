/*
 * Drives real-time races on the AmsterdamNight track through to the result screen, once against a
 * disconnected opponent and once with BotRace set on the drag real-time game manager. Each test
 * loads the race, waits until input is enabled, sets InputWrapper.anyInput, runs RunRaceOnPerfects
 * and then waits for the RaceResultScreenController screen.
 */
using System.Collections;
using EVTELIX;

public class UITestRTM : UITestWithRaces
{
	private UIManager uiManager;

	public UITestRTM()
	{
	}

	[UISetUpAttribute]
	public void Init()
	{
		uiManager = DependencyInjector.Resolve<UIManager>();
	}

	[UITestAttribute]
	public IEnumerable RaceWithDisconnectedOpponentCanBeCompleted()
	{
		uiManager.LoadRace<RaceRealTime>(EVTELIX.Network.Thrift.Model.RaceTrack.AmsterdamNight);
		yield return WaitFor(new UITest.SceneLoadedStartsWith("Race"));
		yield return WaitFor(new UITest.ObjectAppeared<RaceRealTime>());
		yield return WaitFor(() => uiManager.IsInputEnabled);
		InputWrapper.anyInput = true;

		yield return StartCoroutine(RunRaceOnPerfects());

		yield return WaitScreenAppeared<RaceResultScreenController>();
	}

	[UITestAttribute]
	public IEnumerable RaceWithBotOpponentCanBeCompleted()
	{
		DependencyInjector.Resolve<DragRealtimeGameManager>().BotRace = true;
		uiManager.LoadRace<RaceRealTime>(EVTELIX.Network.Thrift.Model.RaceTrack.AmsterdamNight);
		// Unlike the disconnected-opponent test, this test does not wait for a scene whose name
		// starts with "Race" before waiting for the RaceRealTime object.
		yield return WaitFor(new UITest.ObjectAppeared<RaceRealTime>());
		yield return WaitFor(() => uiManager.IsInputEnabled);
		InputWrapper.anyInput = true;

		yield return StartCoroutine(RunRaceOnPerfects());

		yield return WaitScreenAppeared<RaceResultScreenController>();
	}
}
