/*
 * Drives a two-car drag race between the player and an opponent replayed from an OpponentGame's
 * recorded race details. StartRace builds both cars and the finish point, initialises the opponent
 * statistics and plays an intro cut scene. After the intro, StartUserInteraction sets up finish
 * detection, the AI and the player controller, and arms Countdown on the first acceleration. Each
 * fixed step runs opponent start logic and the AI before physics, then checks for opponent
 * over-rev, updates both cars' statistics and stops a blown AI car. An app resume, or a quit while
 * a crash cost is set, shows an interrupted popup that freezes time until it is closed.
 */
using System;
using System.Collections;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;
using static EVTELIX.Upgrades;
using UnityEngine;
using EventType = EVTELIX.Network.Thrift.Model.EventType;

public abstract class TwoCarRace : DragRace
{
	[Inject]
	protected Analytics Analytics;

	[Inject]
	protected PrizeBoxManager prizeBoxManager;

	[Inject]
	private MaintenanceCalculator maintenance;

	[Inject]
	protected PopupsManager popupsManager;

	[Inject]
	protected RateUsManager rateUsManager;

	/// <summary>
	/// ReportEngineStalled waits this same 3 seconds, passed there as a literal.
	/// </summary>
	protected const float ENGINE_STALLED_DELAY = 3f;

	protected PlayerCar OpponentCar;

	protected CarRace RaceCarOpponent;

	protected AiController AiController;

	protected OpponentGame OpponentGame;

	protected string Token;

	protected int CrashCost;

	protected int MaintenanceCost;

	protected int PreviousRaceNum;

	/// <summary>
	/// Set once by ShowRaceInterruptedPopup; it blocks user interaction, the shutdown screen, the
	/// end-of-race reporting and any repeat popup.
	/// </summary>
	protected bool RaceInterrupted;

	protected WinRaceScreenController WinRaceScreen;

	protected RaceRewardsScreenController RaceRewardsScreen;

	/// <summary>
	/// The tick at which the AI engine blew; PrematurelyStopAiCar counts 50 and 100 ticks from it.
	/// </summary>
	private int aiCarPrematurelyStopedTick;

	private EngineBlowRandomizer aiBlowRandomizer;

	protected FullStatistics OpponentStatistics { get; set; }

	protected override void OnApplicationPause(bool pause)
	{
		// Acts only on resume (pause false) and only when the race is not already interrupted;
		// StopAllCoroutines halts a pending countdown delay or result wait before the popup takes
		// over.
		if (!pause && !ShouldSkipPause() && !RaceInterrupted)
		{
			StopAllCoroutines();
			ShowRaceInterruptedPopup();
		}
	}

	/// <summary>
	/// Each released object is set to null so that a repeat call skips it, and the base cleanup
	/// runs last.
	/// </summary>
	public override void ClearRaceScene(Action onCleanup)
	{
		if (RaceCarOpponent != null)
		{
			RaceCarOpponent.DestroyCar();
			RaceCarOpponent = null;
		}
		if (WinRaceScreen != null)
		{
			uiManager.DisposeScreen(WinRaceScreen);
			WinRaceScreen = null;
		}
		if (RaceRewardsScreen != null)
		{
			uiManager.DisposeScreen(RaceRewardsScreen);
			RaceRewardsScreen = null;
		}
		base.ClearRaceScene(onCleanup);
	}

	protected override void InstantiateRaceResultScreens()
	{
		CreateWinScreen();
		CreateResultScreen();
		CreateRewardsScreen();
	}

	protected override void InitRace()
	{
		// Each race gets a new randomizer for the opponent's engine-blow checks.
		aiBlowRandomizer = new EngineBlowRandomizer();
		base.InitRace();
	}

	protected void StartRace()
	{
		// Integer division, so the crash checker activates only when the maintenance cost is at
		// least twice the crash cost; for example, 200/100=2 activates it and 150/100=1 does not.
		// The positive checks also keep the divisor from being zero.
		if (CrashCost > 0 && MaintenanceCost > 0 && MaintenanceCost / CrashCost > 1)
		{
			ActivateCrashChecker();
		}
		CreateCars();
		CreateFinishPoint(GetDistance());
		// Runs after CreateCars, because it needs the opponent car that CreateCars creates.
		OpponentStatistics.InitOpponent(RaceCarOpponent, OpponentCar, GetOpponentName(), OpponentGame);
		InitGraphics(RaceCar, Surface);
		StartCutScene();
	}

	protected override void InitStatistics()
	{
		base.InitStatistics();
		// The previous opponent component is disabled and then destroyed immediately, so each call
		// leaves exactly one fresh one.
		if (OpponentStatistics != null)
		{
			OpponentStatistics.enabled = false;
			global::UnityEngine.Object.DestroyImmediate(OpponentStatistics);
		}
		OpponentStatistics = gameObject.AddComponent<FullStatistics>();
	}

	protected virtual void CreateCars()
	{
		// The opponent is created first and without the gearbox tuning that the player car
		// receives.
		RaceCarOpponent = carFactory.Car().WithSurface(Surface)
			.For(OpponentCar)
			.SetOpponent(opponent: true)
			.Create<CarDragRace>();
		RaceCar = carFactory.Car().WithSurface(Surface).WithGearboxTuning(PlayerCarGearboxTuning)
			.For(PlayerCar)
			.Create<CarDragRace>();
		InitCars();
	}

	protected void InitCars()
	{
		// Both cars are handed to the environment before lightprobes and camera anchors are set up
		// and the player's statistics are bound.
		Env.PlayerCar = RaceCar;
		Env.OpponentCar = RaceCarOpponent;
		Env.ApplyLightprobes();
		Env.InitCameraControllerAnchors();
		PlayerStatistics.InitPlayer(RaceCar, PlayerCar, settings.Profile);
	}

	protected void CreateWinScreen()
	{
		WinRaceScreen = uiManager.InstantiateScreen<WinRaceScreenController>();
		WinRaceScreen.gameObject.SetActive(value: false);
	}

	protected void CreateRewardsScreen()
	{
		RaceRewardsScreen = uiManager.InstantiateScreen<RaceRewardsScreenController>();
		RaceRewardsScreen.gameObject.SetActive(value: false);
	}

	protected override void PlayIntro(Action callback, Action onShownScreen = null)
	{
		// The opponent's engine sound plays in 2D during the intro and switches to 3D when the
		// intro completes, just before the caller's callback fires.
		Action callback2 = delegate
		{
			RaceCarOpponent.Sound.EngineSound3D();
			callback.Fire();
		};
		base.PlayIntro(callback2, onShownScreen);
		RaceCarOpponent.Sound.EngineSound2D();
	}

	protected override void UpdateAccelarationAndTractionControl()
	{
		base.UpdateAccelarationAndTractionControl();
		RaceCarOpponent.UpdateAccelarationAndTractionControl(Tick);
	}

	protected virtual string GetOpponentName()
	{
		return OpponentGame.GetOpponentName();
	}

	protected override void PrePhysicsUpdate()
	{
		base.PrePhysicsUpdate();
		OpponentStartLogic();
		// The AI is ticked only after InitAiController has created it, and always after the
		// opponent start logic for the same tick.
		if (AiController != null)
		{
			AiController.FixedTick(Tick);
		}
	}

	protected override void PostPhysicsUpdate()
	{
		base.PostPhysicsUpdate();
		CheckOpponentOverRev();
		if (!Env.PlayerController.IsEnded)
		{
			// Cheats and statistics are processed only while the player's controller has not
			// ended.
			CheckCheats();
			float trackPosition = RaceCarOpponent.FrontLocator.position.x - Env.startPoint.position.x;
			// The opponent is always recorded with a PERFECT shift grade; a blown player engine
			// records NONE.
			OpponentStatistics.UpdateStatistics(trackPosition, Grade.PERFECT, Tick - RaceStartTick, FinishChecker.OpponentCarFinished);
			float trackPosition2 = RaceCar.FrontLocator.position.x - Env.startPoint.position.x;
			Grade shiftGrade = ((!Env.PlayerController.EngineBlown) ? Env.PlayerController.ShiftGradeOnLastGearShift : Grade.NONE);
			PlayerStatistics.UpdateStatistics(trackPosition2, shiftGrade, Tick - RaceStartTick, FinishChecker.PlayerCarFinished);
			PrematurelyStopAiCar();
		}
	}

	protected override void PlayerStartLogic()
	{
		base.PlayerStartLogic();
		if (Tick == RaceStartTick)
		{
			float trackPosition = FinishChecker.transform.position.x - Env.startPoint.position.x;
			PlayerStatistics.CarStart(trackPosition, RaceCar.CarX.Rpm, Env.PlayerController.OptimalLaunchRpm, Env.PlayerController.OptimalLaunchWidthInRpm);
			// Both start positions are measured from the player's start point here.
			OpponentStatistics.CarStart(trackPosition);
			PlayerCarRecords records = GetRecords();
			// OldRecord and OldTopSpeed are converted from stored fixed-point records and stay
			// unset when no records exist.
			if (records != null)
			{
				PlayerStatistics.OldRecord = records.BestTime.FromFixedFloat();
				PlayerStatistics.OldTopSpeed = records.TopSpeed.FromFixedFloat();
			}
		}
	}

	protected void ReactionPlayerStart()
	{
		if (Tick == PreCountdownTick)
		{
			Env.PlayerController.StartCountdown();
		}
		AnimateSemaphore();
		// Pressing launch before RaceStartTick is a false start. The car accelerates, the player
		// is disqualified, the reaction timer is set from the start tick, and the car is stopped
		// before the race quits.
		if (Tick < RaceStartTick && Env.PlayerController.LaunchPressed)
		{
			RaceCar.StartAcceleration();
			Env.PlayerController.Disqualify();
			Env.PlayerController.UpdateReactionTimer(GetTimeFromTick(RaceStartTick));
			PrematurelyStopCar(PrematurelyQuitRace);
		}
	}

	private void AnimateSemaphore()
	{
		// Four lights fire at RaceStartTick minus 3, 2, 1 and 0 light lengths with values 0, 1/3,
		// 2/3 and 1. For example, with a start at tick 500 and a length of 50, they fire at ticks
		// 350, 400, 450 and 500.
		for (int i = 1; i <= 4; i++)
		{
			if (Tick == RaceStartTick - SemaphoreLightLengthInTicks * (i - 1))
			{
				DragHud.ActivateSemaphoreLight((float)(4 - i) / 3f);
			}
		}
	}

	protected virtual void OpponentStartLogic()
	{
		if (Tick == RaceStartTick)
		{
			RaceCarOpponent.StartAcceleration();
		}
	}

	protected void ReactionOpponentStartLogic()
	{
		// The opponent starts at its recorded start tick. Reaction time is the tick gap in
		// seconds; for example, 30 ticks at a fixedDeltaTime of 0.02 gives 0.6 s, and the value is
		// negative if the opponent started before RaceStartTick.
		if (Tick == OpponentGame.RaceDetails.StartTick)
		{
			float trackPosition = FinishChecker.transform.position.x - Env.startPointOpponent.position.x;
			OpponentStatistics.CarStart(trackPosition);
			OpponentStatistics.ReactionTime = ((float)OpponentGame.RaceDetails.StartTick - (float)RaceStartTick) * Time.fixedDeltaTime;
			RaceCarOpponent.StartAcceleration();
		}
	}

	protected virtual void StartCutScene(Action onShownScreen = null)
	{
		SetDefaultStateCutScene(RaceCar, Env.startPoint);
		SetDefaultStateCutScene(RaceCarOpponent, Env.startPointOpponent);
		Env.ScreenFade.StartEffect(isFadeToWhite: false);
		// The cut scene's hint stays up until the player's first touch (it closes itself).
		uiManager.Open<RaceCutSceneHintController>();
		PlayIntro(StartUserInteraction, onShownScreen);
	}

	protected virtual void SetDefaultStateCutScene(CarBase car, Transform trans)
	{
		car.SetStartPosition(trans.position);
		car.StartEngine();
	}

	protected virtual void StartUserInteraction()
	{
		// Skipped entirely if the race was interrupted during the intro.
		if (!RaceInterrupted)
		{
			EnableRaceCameraControllers();
			InitFinish(RaceCar, RaceCarOpponent);
			InitAiController();
			InitPlayerController();
			InitCountdown();
		}
	}

	protected virtual void InitCountdown()
	{
		Env.PlayerController.FirstAccelCallback = Countdown;
	}

	protected virtual void InitAiController()
	{
		AiController = RaceCarOpponent.gameObject.AddComponent<AiEventController>();
		// The AI replays the opponent's recorded race details.
		AiController.SetRaceData(OpponentGame.RaceDetails);
	}

	protected virtual void InitPlayerController()
	{
		Env.PlayerController.InitController(RaceCar, PlayerCar.StockCar.Details.RevLimiter, RaceCarOpponent, GetDistance(), Surface);
	}

	protected void InitReactionPlayerController(bool launchEnabled)
	{
		// The launch button and the semaphore are always enabled or disabled together.
		Env.PlayerController.DragHud.LaunchEnabled = launchEnabled;
		Env.PlayerController.DragHud.SemaphoreEnabled = launchEnabled;
	}

	protected virtual void Countdown()
	{
		StartCoroutine(WaitAndCountdown());
	}

	private IEnumerator WaitAndCountdown()
	{
		AntiCheatConfig acConfig = settings.Config.AntiCheatConfig;
		// When both bounds are set, they are read as milliseconds and a random wait between them
		// runs before the countdown; for example, 200 and 800 give 0.2 to 0.8 s. Physics stays off
		// until this wait ends.
		if (acConfig != null && acConfig.__isset.startDelayMin && acConfig.__isset.startDelayMax)
		{
			float antiCheatDelay = UnityEngine.Random.Range((float)acConfig.StartDelayMin / 1000f, (float)acConfig.StartDelayMax / 1000f);
			yield return new WaitForSeconds(antiCheatDelay);
		}
		Env.PlayerController.PrepareCountdown();
		PhysicsEnabled = true;
		yield return null;
	}

	protected void CheckCheats()
	{
		if (Env.PlayerController.CheatWin.HasValue)
		{
			// A cheat win finishes the player at time 1 and the opponent at 100, and a cheat loss
			// reverses these times; the race is marked as ended between the two reports.
			ReportFinish(RaceCar, Env.PlayerController.CheatWin.Value ? 1 : 100);
			FinishChecker.SetEndRace(_end: true);
			ReportFinish(RaceCarOpponent, Env.PlayerController.CheatWin.Value ? 100 : 1);
		}
	}

	protected override void ReportFinish(CarBase finishCar, float time)
	{
		base.ReportFinish(finishCar, time);
		// Player statistics take the time only for a correct player finish. An opponent finish
		// also marks the AI finished, which stops the over-rev and premature-stop checks.
		if (IsPlayerFinishedCorrectly(finishCar))
		{
			PlayerStatistics.CarFinish(time);
		}
		if (finishCar.IsOpponent)
		{
			OpponentStatistics.CarFinish(time);
			if (AiController != null)
			{
				AiController.Finished = true;
			}
		}
	}

	private void CheckOpponentOverRev()
	{
		// Checked only for an AI that has neither finished nor blown and for a car with positive
		// durability; the randomizer gets the current rpm and the rev limiter as integers, plus
		// the durability.
		if (!(AiController == null) && OpponentCar != null && !AiController.Finished && !AiController.EngineBlown && OpponentCar.Details.Durability > 0 && aiBlowRandomizer.IsEngineBlown((int)RaceCarOpponent.Rpm, (int)OpponentCar.StockCar.Details.RevLimiter, OpponentCar.Details.Durability))
		{
			AiController.EngineBlown = true;
			aiCarPrematurelyStopedTick = Tick;
			RaceCarOpponent.Crash();
		}
	}

	private void PrematurelyStopAiCar()
	{
		if (!(AiController == null) && !(OpponentCar == null) && !AiController.Finished && AiController.EngineBlown)
		{
			// The AI car lifts off 50 ticks after the blow and brakes 50 ticks later; for example,
			// a blow at tick 300 gives lift-off at 350 and braking at 400.
			if (Tick == aiCarPrematurelyStopedTick + 50)
			{
				RaceCarOpponent.StopAcceleration();
			}
			else if (Tick == aiCarPrematurelyStopedTick + 100)
			{
				RaceCarOpponent.Brake();
			}
		}
	}

	protected void ReportFinishWithEvent(CarBase finishCar, float time)
	{
		if (IsPlayerFinishedCorrectly(finishCar))
		{
			// Uses the opponent's recorded distance rather than GetDistance.
			RaceDetails = FillRaceDetails(time, OpponentGame.RaceDetails.Distance);
			StartCoroutine(WaitAndReportRaceEnd(time));
		}
	}

	protected void ShowResultScreenWithDelay()
	{
		// A car still moving waits out the photo-finish delay, while a stopped car shows the
		// results at once.
		if (RaceCar.Speed > 0.0001f)
		{
			StartCoroutine(WaitAndShowResultScreen());
		}
		else
		{
			ShowResultsScreen();
		}
	}

	private IEnumerator WaitAndShowResultScreen()
	{
		yield return new WaitForSeconds(GetResultScreenDelay());
		ShowResultsScreen();
	}

	protected void ShowResultsScreen()
	{
		rateUsManager.ProcessRaceResults(PlayerStatistics);
		ShowFadeScreen();
		ShowWinAnimation();
	}

	protected override void ReportEngineStalled()
	{
		// On a stall, the opponent is given a finish time of 0.
		OpponentStatistics.CarFinish(0f);
		this.WaitDelay(3f, ShowEngineShutdownScreen);
	}

	protected void ShowEngineShutdownScreen()
	{
		if (!RaceInterrupted)
		{
			HideHud();
			ShowFadeScreen();
			ShowWinAnimation();
		}
	}

	protected override void ReportEngineBlown()
	{
		BlowEngine();
		PrematurelyStopCar(delegate
		{
			// DNF details are filled and sent only if none exist yet, so an earlier finish report
			// is kept. The elapsed time is ticks since the start times fixedDeltaTime.
			if (RaceDetails == null)
			{
				RaceDetails = FillRaceDetails((float)(Tick - RaceStartTick) * Time.fixedDeltaTime, OpponentGame.RaceDetails.Distance);
				RaceDetails.Dnf = true;
				SendEndRace();
			}
		});
	}

	protected virtual void ShowWinAnimation()
	{
		// The win screen is skipped on a loss, on a cheat result or when the screen is missing;
		// otherwise the result view opens when the win screen closes.
		if (PlayerStatistics.Winner && !Env.PlayerController.CheatWin.HasValue && WinRaceScreen != null)
		{
			WinRaceScreen.SetWinLabel(OpponentStatistics);
			WinRaceScreen.gameObject.SetActive(value: true);
			uiManager.Open(WinRaceScreen);
			WinRaceScreen.OnClosed += OpenResultView;
		}
		else
		{
			OpenResultView();
		}
	}

	/// <summary>
	/// Empty by default.
	/// </summary>
	protected virtual void OpenResultView()
	{
	}

	protected virtual void ShowPrizes(Action onShown)
	{
		// After the race rewards are shown, the first closed prize box is opened inactive and
		// onShown is passed on to it.
		SuperBoxController.ShowRaceRewards(PlayerStatistics.GetAllRewards(), delegate
		{
			prizeBoxManager.OpenFirstClosedPrizeBox(active: false, onShown);
		});
	}

	protected void ShowResultScreen(int type, bool carBoosters = false, bool shouldCheckRecord = true)
	{
		RaceResultScreen.gameObject.SetActive(value: true);
		// The record flag is true only when race details exist and are not marked DNF.
		RaceResultScreen.Init(this, PlayerStatistics, OpponentStatistics, type, RaceRewardsScreen, carBoosters, RaceDetails != null && !RaceDetails.Dnf, shouldCheckRecord);
		uiManager.Open(RaceResultScreen);
	}

	protected override void SetAvatarsForRaceResult()
	{
		avatarLoader.LoadAsync(PlayerStatistics, delegate(Texture2D avatar)
		{
			RaceResultScreen.SetAvatars(avatar);
		});
		avatarLoader.LoadAsync(OpponentStatistics, delegate(Texture2D avatar)
		{
			RaceResultScreen.SetAvatars(null, avatar);
		});
	}

	protected void FinishRace(float time)
	{
		// The opponent's time is set here only if not every car has finished yet.
		if (!FinishChecker.AllCarsFinished())
		{
			OpponentStatistics.CarFinish(time);
		}
		SendEndRace();
	}

	protected virtual void SendEndRace()
	{
	}

	protected void OnRaceEndSuccess(EventType eventType, bool win, PlayerCarModifications mods, RaceResult raceResult = null)
	{
		if (mods != null && mods.__isset.records)
		{
			// Server times are in milliseconds; for example, 12345 becomes 12.345 s, and the
			// player's Time falls back to 0 when no verified time is set.
			PlayerStatistics.BestTime = (float)mods.Records.BestTime / 1000f;
		}
		if (raceResult != null)
		{
			PlayerStatistics.Winner = raceResult.Win;
			PlayerStatistics.Awards = raceResult.Awards;
			PlayerStatistics.AwardResult = raceResult.AwardResult;
			PlayerStatistics.Time = (raceResult.__isset.verifiedRaceTime ? ((float)raceResult.VerifiedRaceTime / 1000f) : 0f);
		}
		OpponentStatistics.Time = (float)OpponentGame.RaceDetails.RaceTime / 1000f;
		HideHud();
		ShowResultsScreen();
	}

	protected float GetResultScreenDelay()
	{
		// Two seconds after a photo finish, otherwise zero.
		return photoFinishTracker.IsTriggered ? 2f : 0f;
	}

	protected override void PrematurelyQuitRace()
	{
		Env.PlayerController.PlayerFinished = true;
		DragHud.Hide();
		// With a crash cost, quitting goes through the interrupted popup; otherwise it quits at
		// once.
		if (CrashCost > 0)
		{
			ShowRaceInterruptedPopup();
		}
		else
		{
			base.PrematurelyQuitRace();
		}
	}

	protected virtual void RestoreTimeScaleAndQuit()
	{
		// Undoes the zero time scale that was set while the popup was shown.
		Time.timeScale = 1f;
		base.PrematurelyQuitRace();
	}

	protected void ShowRaceInterruptedPopup()
	{
		if (!RaceInterrupted)
		{
			RaceInterrupted = true;
			// The flag is set before the one-second wait, so repeat calls during that wait do
			// nothing.
			MonoBehaviourExtensions.WaitDelay(this, 1f, ShowRaceInterruptedPopupWithDelay);
		}
	}

	private void ShowRaceInterruptedPopupWithDelay()
	{
		// Stops if this component is gone or inactive by the time the delay ends.
		if (this.IsNullOrInactive())
		{
			return;
		}
		if (DragHud != null)
		{
			DragHud.Hide();
		}
		// A positive MaintenanceCost appends the cost to the repair message. Time is frozen until
		// the alert closes, and closing it restores the time scale and quits.
		uiManager.Alert.Message((MaintenanceCost <= 0) ? "backInRace" : ("backInRaceWithRepair".Localize() + MaintenanceCost), "buttonLabelOk", true);
		uiManager.Alert.OnClosed += RestoreTimeScaleAndQuit;
		Time.timeScale = 0f;
	}

	protected virtual IEnumerator WaitAndReportRaceEnd(float time)
	{
		yield return new WaitForSeconds(GetResultScreenDelay());
		// Runs only if the race was not interrupted during the photo-finish delay.
		if (!RaceInterrupted)
		{
			HideHud();
			maintenance.FillMaintenanceCosts(CrashCost, MaintenanceCost);
		}
	}

	/// <summary>
	/// Starts the player immediately, records launch data and the old best time (not the top
	/// speed), then accelerates.
	/// </summary>
	protected void PlayerStart()
	{
		Env.PlayerController.StartRace();
		float trackPosition = FinishChecker.transform.position.x - Env.startPoint.position.x;
		PlayerStatistics.CarStart(trackPosition, RaceCar.CarX.Rpm, Env.PlayerController.OptimalLaunchRpm, Env.PlayerController.OptimalLaunchWidthInRpm);
		PlayerCarRecords records = GetRecords();
		if (records != null)
		{
			PlayerStatistics.OldRecord = records.BestTime.FromFixedFloat();
		}
		RaceCar.StartAcceleration();
	}
}
