using System;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// The player's pedals and shifts in a drag race, from the HUD's buttons. The first press of the
/// accelerator calls FirstAccelCallback (the race then starts its countdown); during the countdown
/// the engine is held at the optimal launch rpm; a gear press shifts up and is graded by the rpm
/// it came at. It tells when the player's race has ended: finished, disqualified, engine blown
/// or stalled.
/// </summary>
public class DragPlayerController : MonoBehaviour
{
	/// <summary>Share of the gear-up rpm below which a shift is no longer perfect.</summary>
	private const float PERFECT_SHIFT_SHARE = 0.93f;

	/// <summary>Share of the gear-up rpm below which a shift is bad.</summary>
	private const float GOOD_SHIFT_SHARE = 0.85f;

	public DragHud DragHud;

	/// <summary>Called on the first accelerator press after InitController.</summary>
	public Action FirstAccelCallback;

	private CarRace car;

	private float revLimiter;

	private float gearUpRpm;

	private bool firstAccelDone;

	private bool countdown;

	private bool started;

	private float launchPressedTime;

	/// <summary>A debug win (true) or loss (false) the race reports instead of the real result.</summary>
	public bool? CheatWin { get; set; }

	/// <summary>The player's race is over for the race: crossed the line or quit.</summary>
	public bool PlayerFinished { get; set; }

	public bool Finished => PlayerFinished;

	public bool Disqualified { get; private set; }

	public bool EngineBlown => car != null && car.Crashed;

	public bool EngineStalled => started && car != null && !car.Crashed && !car.IsEngineWorks();

	public bool IsEnded => PlayerFinished || Disqualified || EngineBlown || EngineStalled;

	/// <summary>The accelerator was pressed during the countdown.</summary>
	public bool LaunchPressed { get; private set; }

	public Grade ShiftGradeOnLastGearShift { get; private set; }

	public float OptimalLaunchRpm { get; private set; }

	public float OptimalLaunchWidthInRpm { get; private set; }

	/// <summary>Physics ticks since the countdown was prepared, as the race counts them.</summary>
	public int CurrentFixedTick { get; private set; }

	/// <summary>Seconds from the green light to the launch press; negative for a false start.</summary>
	public float ReactionTime { get; private set; }

	public void InitController(CarRace car, float revLimiter, CarRace opponent, Distance distance, Surface surface)
	{
		this.car = car;
		this.revLimiter = revLimiter;
		car.notifyAsPlayerCar();
		CarDesc desc = car.CarX.GetCarDesc();
		gearUpRpm = desc.gearBox.gearUpRPM > 0f ? desc.gearBox.gearUpRPM : revLimiter;
		// The launch is best at the engine's peak torque, within a tenth of the limiter.
		OptimalLaunchRpm = desc.engine.maxTorqueRPM > 0f ? desc.engine.maxTorqueRPM : revLimiter * 0.6f;
		OptimalLaunchWidthInRpm = revLimiter * 0.1f;
		firstAccelDone = false;
		countdown = false;
		started = false;
		PlayerFinished = false;
		Disqualified = false;
		LaunchPressed = false;
		ShiftGradeOnLastGearShift = Grade.NONE;
		DragHud.OnAcceleratorDown -= OnAcceleratorDown;
		DragHud.OnAcceleratorDown += OnAcceleratorDown;
		DragHud.OnGear -= OnGear;
		DragHud.OnGear += OnGear;
		DragHud.Show();
	}

	/// <summary>The countdown begins: ticks are counted from here and the engine revs for the launch.</summary>
	public void PrepareCountdown()
	{
		countdown = true;
		CurrentFixedTick = 0;
	}

	/// <summary>The semaphore starts: launch presses count from now.</summary>
	public void StartCountdown()
	{
		LaunchPressed = false;
		DragHud.SemaphoreEnabled = true;
	}

	/// <summary>The green light: the car is launched by the race.</summary>
	public void StartRace()
	{
		countdown = false;
		started = true;
		// The player shifts: the car leaves in first and changes gear when the player does.
		car.CarX.Gear = 1;
	}

	public void Disqualify()
	{
		Disqualified = true;
	}

	/// <summary>The reaction time against the race's start, in seconds since the countdown.</summary>
	public void UpdateReactionTimer(float raceStartTime)
	{
		ReactionTime = launchPressedTime - raceStartTime;
	}

	private void OnAcceleratorDown()
	{
		if (!firstAccelDone)
		{
			firstAccelDone = true;
			if (FirstAccelCallback != null)
				FirstAccelCallback();
			return;
		}
		if (countdown && !LaunchPressed)
		{
			LaunchPressed = true;
			launchPressedTime = CurrentFixedTick * Time.fixedDeltaTime;
		}
	}

	private void OnGear()
	{
		if (!started || IsEnded || car.Gear >= car.NumGears)
			return;
		ShiftGradeOnLastGearShift = GradeAt(car.Rpm);
		car.CarX.Gear = car.Gear + 1;
	}

	private Grade GradeAt(float rpm)
	{
		if (rpm >= revLimiter)
			return Grade.OVERREV;
		if (rpm >= gearUpRpm * PERFECT_SHIFT_SHARE)
			return Grade.PERFECT;
		return rpm >= gearUpRpm * GOOD_SHIFT_SHARE ? Grade.GOOD : Grade.BAD;
	}

	private void FixedUpdate()
	{
		if (car == null || (!countdown && !started))
			return;
		CurrentFixedTick++;
		if (countdown)
		{
			// Launch control: throttle only below the optimal launch rpm.
			car.Accelerate = car.Rpm < OptimalLaunchRpm ? 1.0 : 0.0;
		}
		else
		{
			DragHud.RpmGrade = GradeAt(car.Rpm);
		}
	}
}
