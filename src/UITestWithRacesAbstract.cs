using System.Collections;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// UI-test steps for a drag race, on top of the map steps: get the race scene going, drive it the
/// way a perfect player does (the HUD's accelerator, then a gear shift at every PERFECT rpm), and
/// check the result screen.
/// </summary>
public abstract class UITestWithRacesAbstract : UITestMapAbstract
{
	/// <summary>
	/// The alert's confirm button.
	/// </summary>
	public static readonly string AlertOk = "Button-OK";

	/// <summary>
	/// Waits for the race scene's HUD; a hint cutscene, when the scene shows one, is dismissed as a
	/// touch would.
	/// </summary>
	protected IEnumerator StartRaceScene()
	{
		RaceCutSceneHintController cutScene = FindObjectOfType<RaceCutSceneHintController>();
		if (cutScene != null)
		{
			yield return WaitScreenAppeared<RaceCutSceneHintController>();
			InputWrapper.anyInput = true;
			yield return WaitScreenDisappeared<RaceCutSceneHintController>();
		}
		yield return WaitFor(new ObjectAppeared<FinishCheckerOnTick>());
		yield return WaitFor(new ObjectAppeared<DragHud>());
	}

	/// <summary>
	/// Presses the accelerator, lets the car pull away (tick 250, as FPSPerformanceTest's race
	/// does: the launch holds the rpm high while the clutch slips), then shifts up each time the
	/// HUD grades the rpm PERFECT, until the player's race ends or the HUD goes away.
	/// </summary>
	protected IEnumerator RunRaceOnPerfects()
	{
		var hud = FindObjectOfType<DragHud>();
		yield return WaitFor(() => hud.Shown);
		var playerController = FindObjectOfType<DragPlayerController>();
		yield return Press("Hud/Button-Accelerator");
		yield return WaitFor(() => playerController.CurrentFixedTick > 250);
		while (!playerController.IsEnded && hud.isActiveAndEnabled)
		{
			yield return new WaitForFixedUpdate();
			if (hud.RpmGrade == Grade.PERFECT)
			{
				yield return Press("Hud/Button-Gear");
			}
		}
	}

	/// <summary>
	/// The result screen comes up and shows the race as won.
	/// </summary>
	protected IEnumerator CheckWinRaceResultScreen()
	{
		yield return WaitScreenAppeared<VMResultScreen>();
		// The screen puts the race's result into its context at its Start.
		yield return null;
		if (!N2ORootContext.GetContext<NDataResults>().Winner)
		{
			throw new System.Exception("UITest " + GetType().Name + ": the result screen shows a lost race");
		}
	}

	/// <summary>
	/// A race scene is loaded and its HUD is up.
	/// </summary>
	public Coroutine WaitForRaceWithHud()
	{
		return StartCoroutine(WaitForRaceWithHudInternal());
	}

	private IEnumerator WaitForRaceWithHudInternal()
	{
		yield return WaitFor(new SceneLoadedStartsWith("Race"));
		yield return WaitFor(new ObjectAppeared<DragHud>());
	}

	/// <summary>
	/// The race's intro is over: the player's HUD is shown.
	/// </summary>
	public Coroutine WaitForCutScene()
	{
		return WaitFor(() => FindObjectOfType<DragHud>() != null && FindObjectOfType<DragHud>().Shown);
	}

	/// <summary>
	/// The top panel's garage button.
	/// </summary>
	public Coroutine PressGarage()
	{
		return Press(ViewElementPathCollectionForUITests.TopPanelButtonGarage);
	}
}
