using CarX;
using UnityEngine;

/// <summary>
/// A car on a race track: launched and stopped by the race, with the nitro it carries, traction
/// control on the driven wheels, and the crash when its engine blows.
/// </summary>
public abstract class CarRace : CarBase
{
	/// <summary>Skid volume of the rear wheels above which traction control eases the throttle.</summary>
	protected const float TRACTION_CONTROL_SLIP = 0.5f;

	protected bool Accelerating;

	private float nitroLeft;

	public bool IsPlayerCar { get; private set; }

	public bool Crashed { get; private set; }

	public override bool CarStarted() => Accelerating;

	public override void StartAcceleration()
	{
		base.StartAcceleration();
		Accelerating = true;
	}

	public override void StopAcceleration()
	{
		base.StopAcceleration();
		Accelerating = false;
		StopNitro();
	}

	/// <summary>The race tells the car it is the one the player drives: its engine is heard flat.</summary>
	public void notifyAsPlayerCar()
	{
		IsPlayerCar = true;
		IsOpponent = false;
	}

	/// <summary>
	/// Once a physics tick while the race runs: counts the nitro down, and while the car is
	/// launched holds full throttle, eased by traction control as long as the rear wheels spin.
	/// </summary>
	public virtual void UpdateAccelarationAndTractionControl(int tick)
	{
		if (IsNitroActive)
		{
			nitroLeft -= Time.fixedDeltaTime;
			if (nitroLeft <= 0f)
				StopNitro();
		}
		if (!Accelerating || Crashed)
			return;
		var slip = Mathf.Max(GetSkidVolume(WheelIndex.rearLeft), GetSkidVolume(WheelIndex.rearRight));
		Accelerate = slip > TRACTION_CONTROL_SLIP ? Mathf.Clamp01(1f - (slip - TRACTION_CONTROL_SLIP)) : 1.0;
	}

	/// <summary>The nitro torque curve, for NitroTime seconds; once a race, and only a car that has nitro.</summary>
	public virtual bool StartNitro()
	{
		if (NitroCurve == null || IsNitroActive || NitroTime <= 0f)
			return false;
		nitroLeft = NitroTime;
		NitroTime = 0f;
		SetTorqueCurve(NitroCurve);
		IsNitroActive = true;
		return true;
	}

	protected void StopNitro()
	{
		if (!IsNitroActive)
			return;
		SetTorqueCurve(NitroCurveBackup);
		IsNitroActive = false;
	}

	private void SetTorqueCurve(CarDesc.TorqueCurveSample[] curve)
	{
		CarX.GetCarDesc().engine.torqueCurveSamples = curve;
		CarX.SetEngineTorqueCurveFinalize();
	}

	/// <summary>The engine blows: smoke from under the hood, the engine dies.</summary>
	public virtual void Crash()
	{
		if (Crashed)
			return;
		Crashed = true;
		StopNitro();
		var smoke = Resources.Load<GameObject>("CarVfx/VfxCrashSmoke");
		if (smoke != null)
			CrashSmoke = smoke.Instantiate(transform);
		CarX.Ignition = false;
	}

	/// <summary>The car's customization is on its model: the applier and what it holds can go.</summary>
	public void UnloadCustomizationResources()
	{
		if (CustomizationApplier != null)
		{
			Destroy(CustomizationApplier);
			CustomizationApplier = null;
		}
	}

	public void DestroyCar()
	{
		if (CrashSmoke != null)
			Destroy(CrashSmoke);
		Destroy(gameObject);
	}
}
