using CarX;
using UnityEngine;

/// <summary>
/// Drives a drift car from a control scheme, once a physics tick: throttle, brake, handbrake and
/// steering. The gearbox shifts by itself and the clutch works alone, as in the drift races.
/// </summary>
public class DriftCarController
{
	private readonly CarDriftRace car;

	private readonly DriftHudControls controls;

	public DriftCarController(CarDriftRace car, DriftHudControls controls)
	{
		this.car = car;
		this.controls = controls;
		car.CarX.GetCarDesc().transmission.gearShiftType = GearShiftType.Auto;
		car.StartEngine();
		car.StartAcceleration();
		car.Accelerate = 0.0;
	}

	public CarDriftRace Car
	{
		get { return car; }
	}

	/// <summary>
	/// The controls' pedals and wheel to the car; the brake wins over the handbrake's own braking.
	/// </summary>
	public void FixedTick()
	{
		car.Accelerate = controls.Acceleration;
		car.Handbrake = controls.HandBrake;
		car.CarX.Brake = Mathf.Max(controls.Brake, controls.HandBrake);
		car.CarX.Steer = controls.Steering;
	}

	/// <summary>
	/// The race is over: throttle off, wheel straight, brake held.
	/// </summary>
	public void Stop()
	{
		car.Accelerate = 0.0;
		car.Handbrake = 0f;
		car.CarX.Steer = 0f;
		car.Brake();
	}
}
