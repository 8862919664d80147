/*
 * Converts car setup data in both directions between the network model CarDetails, where many
 * fractional values are carried as integers through the EVTELIX.Upgrades fixed-float helpers, and
 * the CarX CarDesc. ToCarDesc reads the network form and ToCarDetails writes it back. The private
 * tyre-type helpers keep the two numeric codings of tyre types matched to each other. Positions
 * travel as big-endian 4-byte floats: ToThrift produces them, and ToFloat and ToVector3 read them.
 * The two directions are not exact inverses: some CarDesc fields are fixed on read and never
 * written, and writing appends an extra torque sample.
 */
using System;
using System.Collections.Generic;
using CarX;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

public static class CarDetailsExtension
{
	/// <summary>
	/// Builds a fresh CarDesc field by field. Integer fields are cast, and fixed-float fields are
	/// decoded with FromFixedFloat. Fields guarded by __isset are only assigned when the sender
	/// marked them present; otherwise they keep whatever the new CarDesc holds.
	/// </summary>
	public static CarDesc ToCarDesc(this EVTELIX.Network.Thrift.Model.CarDetails details)
	{
		CarDesc carDesc = new CarDesc();
		carDesc.weight.mass = details.Mass;
		// The percent fields are narrowed to byte, so only the low 8 bits of each network value
		// survive.
		carDesc.weight.upPercent = (byte)details.MassUpPercent;
		carDesc.weight.frontPercent = (byte)details.MassFrontPercent;
		carDesc.weight.rightPercent = (byte)details.MassRightPercent;
		carDesc.weight.calcFrontCenterMassFromWheels = details.CalcFrontCenterMassFromWheels;
		carDesc.weight.calcRightCenterMassFromWheels = details.CalcRightCenterMassFromWheels;
		// Center is decoded from fixed floats, but the box size below is not; it is rescaled
		// directly instead.
		carDesc.weight.bounds.center = new Vector3(EVTELIX.Upgrades.FromFixedFloat(details.CenterX), EVTELIX.Upgrades.FromFixedFloat(details.CenterY), EVTELIX.Upgrades.FromFixedFloat(details.CenterZ));
		// Dividing by 2000 both rescales the stored integer and halves it, because bounds extents
		// are half the box size. For example, a stored Width of 4000 gives an x extent of 2.
		carDesc.weight.bounds.extents = new Vector3((float)details.Width / 2000f, (float)details.Height / 2000f, (float)details.Length / 2000f);
		carDesc.transmission.gearType = details.GearType;
		// Shift type and reverse gear ratio are not read from the message. Every converted car
		// gets Auto and 3, and ToCarDetails does not write them back.
		carDesc.transmission.gearShiftType = GearShiftType.Auto;
		carDesc.transmission.diffLockCoef = (byte)details.DiffLockCoef;
		// The loss coefficients are optional, so a message without them leaves the CarDesc
		// defaults in place.
		if (details.__isset.diffLossCoef)
		{
			carDesc.transmission.diffLossCoef = EVTELIX.Upgrades.FromFixedFloat(details.DiffLossCoef);
		}
		if (details.__isset.transmissionLossCoef)
		{
			carDesc.transmission.transmissionLossCoef = EVTELIX.Upgrades.FromFixedFloat(details.TransmissionLossCoef);
		}
		carDesc.transmission.clutchMaxTorque = details.ClutchMaxTorque;
		// The clutch map is optional as a whole. When it is absent, the array is not replaced at
		// all, rather than being emptied.
		if (details.__isset.clutchMapCurveSamples)
		{
			// The array length equals the sample count, and each element is a new object, so no
			// sample is shared with the message.
			carDesc.transmission.clutchMapCurveSamples = new CarDesc.ClutchMapCurveSample[details.ClutchMapCurveSamples.Count];
			for (int i = 0; i < details.ClutchMapCurveSamples.Count; i++)
			{
				carDesc.transmission.clutchMapCurveSamples[i] = new CarDesc.ClutchMapCurveSample();
				carDesc.transmission.clutchMapCurveSamples[i].clutchPedal = EVTELIX.Upgrades.FromFixedFloat(details.ClutchMapCurveSamples[i].ClutchPedal);
				carDesc.transmission.clutchMapCurveSamples[i].clutchPedalRemap = EVTELIX.Upgrades.FromFixedFloat(details.ClutchMapCurveSamples[i].ClutchPedalRemap);
			}
		}
		carDesc.gearBox.finalDrive = EVTELIX.Upgrades.FromFixedFloat(details.FinalDrive);
		carDesc.gearBox.gearR = 3f;
		carDesc.gearBox.gearUpRPM = (float)details.GearUpRPM;
		carDesc.gearBox.gearDownRPM = (float)details.GearDownRPM;
		carDesc.gearBox.gearShiftingDelay = EVTELIX.Upgrades.FromFixedFloat(details.GearShiftingDelay);
		carDesc.gearBox.standingStartRPMUp = (float)details.StandingStartRpmUp;
		carDesc.gearBox.standingStartRPMDown = (float)details.StandingStartRpmDown;
		// Gear ratios are decoded one to one, so the number of forward gears equals the length of
		// the Gears list. An empty list gives an empty array.
		carDesc.gearBox.gears = new float[details.Gears.Count];
		for (int j = 0; j < details.Gears.Count; j++)
		{
			carDesc.gearBox.gears[j] = EVTELIX.Upgrades.FromFixedFloat(details.Gears[j]);
		}
		carDesc.engine.maxTorque = (float)details.MaxTorque;
		carDesc.engine.maxTorqueRPM = (float)details.MaxTorqueRPM;
		carDesc.engine.brakeTorqueRatio = EVTELIX.Upgrades.FromFixedFloat(details.BrakeTorqueRatio);
		carDesc.engine.inertiaRatio = EVTELIX.Upgrades.FromFixedFloat(details.InertiaRatio);
		carDesc.engine.revLimiter = (float)details.RevLimiter;
		carDesc.engine.idleRPM = (float)details.IdleRpm;
		carDesc.engine.cutRPM = (float)details.CutRpm;
		carDesc.engine.turboCharged = details.TurboCharged;
		carDesc.engine.turboPressure = EVTELIX.Upgrades.FromFixedFloat(details.TurboPressure);
		carDesc.engine.useTC = details.UseTC;
		// Each torque sample is read as whole rpm and torque values, so no fixed-float decoding is
		// applied. This includes the extra tail sample that ToCarDetails appends.
		carDesc.engine.torqueCurveSamples = new CarDesc.TorqueCurveSample[details.TorqueCurveSamples.Count];
		for (int k = 0; k < details.TorqueCurveSamples.Count; k++)
		{
			carDesc.engine.torqueCurveSamples[k] = new CarDesc.TorqueCurveSample();
			carDesc.engine.torqueCurveSamples[k].rpm = (float)details.TorqueCurveSamples[k].Rpm;
			carDesc.engine.torqueCurveSamples[k].torque = (float)details.TorqueCurveSamples[k].Torque;
		}
		carDesc.brakes.maxTorque = details.BrakesMaxTorque;
		carDesc.brakes.frontPercent = (byte)details.BrakesFrontPercent;
		carDesc.brakes.useABS = details.UseAbs;
		carDesc.frontTyre.tyreType = CarDetailsExtension.SByte2TyreType(details.TyresFrontType);
		carDesc.frontTyre.width = (float)details.TyresFrontWidth;
		// Profile and diameter are sbyte on the wire. The byte cast reads them as unsigned, so
		// sizes from 128 to 255 survive; for example, -56 becomes 200.
		carDesc.frontTyre.profile = (float)((byte)details.TyresFrontProfile);
		carDesc.frontTyre.discDiam = (float)((byte)details.TyresFrontDiam);
		carDesc.frontTyre.pressure = (float)details.TyresFrontPressure;
		carDesc.frontTyre.frictionMultiplier = EVTELIX.Upgrades.FromFixedFloat(details.TyresFrontFrictionMultiplier);
		carDesc.frontTyre.mass = EVTELIX.Upgrades.FromFixedFloat(details.TyresFrontMass);
		carDesc.rearTyre.tyreType = CarDetailsExtension.SByte2TyreType(details.TyresRearType);
		carDesc.rearTyre.width = (float)details.TyresRearWidth;
		carDesc.rearTyre.profile = (float)((byte)details.TyresRearProfile);
		carDesc.rearTyre.discDiam = (float)((byte)details.TyresRearDiam);
		carDesc.rearTyre.pressure = (float)details.TyresRearPressure;
		// A rear friction multiplier of zero or less means "same as front". It copies the value
		// decoded just above, so the front tyre must be filled first.
		carDesc.rearTyre.frictionMultiplier = ((details.TyresRearFrictionMultiplier <= 0) ? carDesc.frontTyre.frictionMultiplier : EVTELIX.Upgrades.FromFixedFloat(details.TyresRearFrictionMultiplier));
		carDesc.rearTyre.mass = EVTELIX.Upgrades.FromFixedFloat(details.TyresRearMass);
		carDesc.frontSuspension.stabilizer = details.SuspFrontStabilizer;
		// Suspension type passes through byte, so a negative sbyte maps to a large enum value. For
		// example, -1 becomes 255.
		carDesc.frontSuspension.suspType = (SuspensionType)(byte)details.SuspFrontType;
		carDesc.frontSuspension.springLength = EVTELIX.Upgrades.FromFixedFloat(details.SuspFrontSpringLength);
		carDesc.frontSuspension.stiffness = (float)details.SuspFrontStiffness;
		carDesc.frontSuspension.slowBump = (float)details.SuspFrontSlowBump;
		carDesc.frontSuspension.fastBump = (float)details.SuspFrontFastBump;
		carDesc.frontSuspension.slowRebound = (float)details.SuspFrontSlowRebound;
		carDesc.frontSuspension.fastRebound = (float)details.SuspFrontFastRebound;
		carDesc.frontSuspension.toeIn = EVTELIX.Upgrades.FromFixedFloat(details.SuspFrontToeIn);
		carDesc.frontSuspension.camber = EVTELIX.Upgrades.FromFixedFloat(details.SuspFrontCamber);
		carDesc.frontSuspension.caster = EVTELIX.Upgrades.FromFixedFloat(details.SuspFrontCaster);
		carDesc.frontSuspension.ackerman = (float)details.SuspFrontAckerman;
		// When the sender did not set the steering lock, 30 is used. A present value is taken as a
		// whole number.
		carDesc.frontSuspension.frontLock = ((!details.__isset.suspFrontLock) ? 30f : ((float)details.SuspFrontLock));
		carDesc.frontSuspension.absorbCoef = (float)details.SuspFrontAbsorbCoef;
		// The rear axle carries no caster, ackerman or lock fields, so those rear values are left
		// at their CarDesc defaults.
		carDesc.rearSuspension.stabilizer = details.SuspRearStabilizer;
		carDesc.rearSuspension.suspType = (SuspensionType)(byte)details.SuspRearType;
		carDesc.rearSuspension.springLength = EVTELIX.Upgrades.FromFixedFloat(details.SuspRearSpringLength);
		carDesc.rearSuspension.stiffness = (float)details.SuspRearStiffness;
		carDesc.rearSuspension.slowBump = (float)details.SuspRearSlowBump;
		carDesc.rearSuspension.fastBump = (float)details.SuspRearFastBump;
		carDesc.rearSuspension.slowRebound = (float)details.SuspRearSlowRebound;
		carDesc.rearSuspension.fastRebound = (float)details.SuspRearFastRebound;
		carDesc.rearSuspension.toeIn = EVTELIX.Upgrades.FromFixedFloat(details.SuspRearToeIn);
		carDesc.rearSuspension.camber = EVTELIX.Upgrades.FromFixedFloat(details.SuspRearCamber);
		carDesc.rearSuspension.absorbCoef = (float)details.SuspRearAbsorbCoef;
		carDesc.aero.cx = EVTELIX.Upgrades.FromFixedFloat(details.AeroCx);
		carDesc.aero.sx = EVTELIX.Upgrades.FromFixedFloat(details.AeroSx);
		carDesc.aero.frontDownforce = (float)details.FrontDownForce;
		carDesc.aero.rearDownforce = (float)details.RearDownForce;
		return carDesc;
	}

	/// <summary>
	/// Decodes the network tyre code. Codes 2, 3 and 4 map to specific named types. Any other code
	/// is cast straight to the enum, so unknown codes become unnamed enum values rather than
	/// failing.
	/// </summary>
	private static TyreType SByte2TyreType(sbyte i)
	{
		if (i == 2)
		{
			return TyreType.TrackDay;
		}
		if (i == 3)
		{
			return TyreType.R888;
		}
		// Negative codes pass through the byte cast, so -1 becomes enum value 255.
		if (i != 4)
		{
			return (TyreType)(byte)i;
		}
		return TyreType.Drift;
	}

	/// <summary>
	/// Reads the first 4 bytes of the array as a big-endian IEEE float. The array must hold at
	/// least 4 bytes. It is reversed in place and then reversed back, so it is modified while the
	/// call runs but ends up unchanged.
	/// </summary>
	public static float ToFloat(this byte[] b)
	{
		bool isLittleEndian = BitConverter.IsLittleEndian;
		if (isLittleEndian)
		{
			// BitConverter uses machine byte order, so on little-endian hosts the big-endian wire
			// bytes are flipped before decoding.
			Array.Reverse(b);
		}
		float result = BitConverter.ToSingle(b, 0);
		if (isLittleEndian)
		{
			// Restores the caller's byte order, so a second read of the same array gives the same
			// result.
			Array.Reverse(b);
		}
		return result;
	}

	/// <summary>
	/// Decodes each axis with ToFloat, so each of X, Y and Z must hold a 4-byte big-endian float,
	/// as ToThrift writes.
	/// </summary>
	public static Vector3 ToVector3(this Position pos)
	{
		Vector3 result = default(Vector3);
		result.x = pos.X.ToFloat();
		result.y = pos.Y.ToFloat();
		result.z = pos.Z.ToFloat();
		return result;
	}

	/// <summary>
	/// Writes every field unconditionally, without wheel positions. Floats are rounded with
	/// Mathf.RoundToInt and then narrowed to short or sbyte. Those casts keep only the low bits, so
	/// values must fit the target type to come back unchanged.
	/// </summary>
	public static EVTELIX.Network.Thrift.Model.CarDetails ToCarDetails(this CarDesc desc)
	{
		EVTELIX.Network.Thrift.Model.CarDetails carDetails = new EVTELIX.Network.Thrift.Model.CarDetails();
		carDetails.Mass = (short)Mathf.RoundToInt(desc.weight.mass);
		carDetails.CalcFrontCenterMassFromWheels = desc.weight.calcFrontCenterMassFromWheels;
		carDetails.MassFrontPercent = (sbyte)Mathf.RoundToInt(desc.weight.frontPercent);
		carDetails.CalcRightCenterMassFromWheels = desc.weight.calcRightCenterMassFromWheels;
		carDetails.MassRightPercent = (sbyte)Mathf.RoundToInt(desc.weight.rightPercent);
		carDetails.MassUpPercent = (sbyte)Mathf.RoundToInt(desc.weight.upPercent);
		carDetails.CenterX = EVTELIX.Upgrades.ToFixedFloat(desc.weight.bounds.center.x);
		carDetails.CenterY = EVTELIX.Upgrades.ToFixedFloat(desc.weight.bounds.center.y);
		carDetails.CenterZ = EVTELIX.Upgrades.ToFixedFloat(desc.weight.bounds.center.z);
		// Full box size is written here, while ToCarDesc reads these fields as integers and
		// divides by 2000. The two encodings must stay in step for dimensions to round-trip.
		carDetails.Length = EVTELIX.Upgrades.ToFixedFloat(desc.weight.bounds.size.z);
		carDetails.Height = EVTELIX.Upgrades.ToFixedFloat(desc.weight.bounds.size.y);
		carDetails.Width = EVTELIX.Upgrades.ToFixedFloat(desc.weight.bounds.size.x);
		carDetails.FinalDrive = EVTELIX.Upgrades.ToFixedFloat(desc.gearBox.finalDrive);
		// A new list is always created, so an empty gears array yields an empty list, not null. A
		// null gears array throws here.
		carDetails.Gears = new List<int>();
		foreach (float f in desc.gearBox.gears)
		{
			carDetails.Gears.Add(EVTELIX.Upgrades.ToFixedFloat(f));
		}
		carDetails.GearUpRPM = (short)Mathf.RoundToInt(desc.gearBox.gearUpRPM);
		carDetails.GearDownRPM = (short)Mathf.RoundToInt(desc.gearBox.gearDownRPM);
		carDetails.GearShiftingDelay = EVTELIX.Upgrades.ToFixedFloat(desc.gearBox.gearShiftingDelay);
		carDetails.StandingStartRpmDown = (short)Mathf.RoundToInt(desc.gearBox.standingStartRPMDown);
		carDetails.StandingStartRpmUp = (short)Mathf.RoundToInt(desc.gearBox.standingStartRPMUp);
		carDetails.GearType = desc.transmission.gearType;
		carDetails.DiffLockCoef = (sbyte)Mathf.RoundToInt(desc.transmission.diffLockCoef);
		// These are written even though ToCarDesc treats them as optional, so the receiver gets
		// the current CarDesc values.
		carDetails.DiffLossCoef = EVTELIX.Upgrades.ToFixedFloat(desc.transmission.diffLossCoef);
		carDetails.TransmissionLossCoef = EVTELIX.Upgrades.ToFixedFloat(desc.transmission.transmissionLossCoef);
		carDetails.ClutchMaxTorque = (short)Mathf.RoundToInt(desc.transmission.clutchMaxTorque);
		carDetails.ClutchMapCurveSamples = new List<EVTELIX.Network.Thrift.Model.ClutchMapCurveSample>();
		// The clutch map must not be null here, even though ToCarDesc may leave it unassigned when
		// the message lacks it.
		foreach (CarDesc.ClutchMapCurveSample clutchMapCurveSample in desc.transmission.clutchMapCurveSamples)
		{
			EVTELIX.Network.Thrift.Model.ClutchMapCurveSample clutchMapCurveSample2 = new EVTELIX.Network.Thrift.Model.ClutchMapCurveSample();
			clutchMapCurveSample2.ClutchPedal = EVTELIX.Upgrades.ToFixedFloat(clutchMapCurveSample.clutchPedal);
			clutchMapCurveSample2.ClutchPedalRemap = EVTELIX.Upgrades.ToFixedFloat(clutchMapCurveSample.clutchPedalRemap);
			carDetails.ClutchMapCurveSamples.Add(clutchMapCurveSample2);
		}
		carDetails.MaxTorque = (short)Mathf.RoundToInt(desc.engine.maxTorque);
		carDetails.MaxTorqueRPM = (short)Mathf.RoundToInt(desc.engine.maxTorqueRPM);
		carDetails.RevLimiter = (short)Mathf.RoundToInt(desc.engine.revLimiter);
		carDetails.BrakeTorqueRatio = EVTELIX.Upgrades.ToFixedFloat(desc.engine.brakeTorqueRatio);
		carDetails.InertiaRatio = EVTELIX.Upgrades.ToFixedFloat(desc.engine.inertiaRatio);
		carDetails.TorqueCurveSamples = new List<EVTELIX.Network.Thrift.Model.TorqueCurveSample>();
		foreach (CarDesc.TorqueCurveSample torqueCurveSample in desc.engine.torqueCurveSamples)
		{
			EVTELIX.Network.Thrift.Model.TorqueCurveSample torqueCurveSample2 = new EVTELIX.Network.Thrift.Model.TorqueCurveSample();
			torqueCurveSample2.Rpm = (short)Mathf.RoundToInt(torqueCurveSample.rpm);
			torqueCurveSample2.Torque = (short)Mathf.RoundToInt(torqueCurveSample.torque);
			carDetails.TorqueCurveSamples.Add(torqueCurveSample2);
		}
		// Appends a tail sample past the rev limiter that repeats the last torque, so the curve
		// stays flat into the over-rev range. With revLimiter 7000 and a factor f from
		// FromPercent100, its Rpm is round(7000 × (1 + f)). Each ToCarDesc/ToCarDetails round trip
		// adds one more sample.
		if (carDetails.TorqueCurveSamples.Count > 0)
		{
			EVTELIX.Network.Thrift.Model.TorqueCurveSample torqueCurveSample3 = carDetails.TorqueCurveSamples[carDetails.TorqueCurveSamples.Count - 1];
			carDetails.TorqueCurveSamples.Add(new EVTELIX.Network.Thrift.Model.TorqueCurveSample
			{
				Rpm = (short)Mathf.RoundToInt(desc.engine.revLimiter * (1f + MathfUtils.FromPercent100(network_profileConstants.OVER_REV_LIMITER_MAX_VALUE))),
				Torque = torqueCurveSample3.Torque
			});
		}
		carDetails.CutRpm = (short)Mathf.RoundToInt(desc.engine.cutRPM);
		carDetails.IdleRpm = (short)Mathf.RoundToInt(desc.engine.idleRPM);
		carDetails.TurboCharged = desc.engine.turboCharged;
		carDetails.TurboPressure = EVTELIX.Upgrades.ToFixedFloat(desc.engine.turboPressure);
		carDetails.UseTC = desc.engine.useTC;
		carDetails.BrakesMaxTorque = (short)Mathf.RoundToInt(desc.brakes.maxTorque);
		carDetails.BrakesFrontPercent = (sbyte)Mathf.RoundToInt(desc.brakes.frontPercent);
		carDetails.UseAbs = desc.brakes.useABS;
		// Diameter and profile are narrowed to sbyte. Values from 128 to 255 become negative here,
		// and ToCarDesc's byte cast turns them back into the same size.
		carDetails.TyresFrontDiam = (sbyte)Mathf.RoundToInt(desc.frontTyre.discDiam);
		carDetails.TyresFrontPressure = Mathf.RoundToInt(desc.frontTyre.pressure);
		carDetails.TyresFrontProfile = (sbyte)Mathf.RoundToInt(desc.frontTyre.profile);
		carDetails.TyresFrontType = CarDetailsExtension.TyreType2SByte(desc.frontTyre.tyreType);
		carDetails.TyresFrontWidth = (short)Mathf.RoundToInt(desc.frontTyre.width);
		carDetails.TyresFrontMass = EVTELIX.Upgrades.ToFixedFloat(desc.frontTyre.mass);
		carDetails.TyresFrontFrictionMultiplier = EVTELIX.Upgrades.ToFixedFloat(desc.frontTyre.frictionMultiplier);
		carDetails.TyresRearDiam = (sbyte)Mathf.RoundToInt(desc.rearTyre.discDiam);
		carDetails.TyresRearPressure = Mathf.RoundToInt(desc.rearTyre.pressure);
		carDetails.TyresRearProfile = (sbyte)Mathf.RoundToInt(desc.rearTyre.profile);
		carDetails.TyresRearType = CarDetailsExtension.TyreType2SByte(desc.rearTyre.tyreType);
		carDetails.TyresRearWidth = (short)Mathf.RoundToInt(desc.rearTyre.width);
		carDetails.TyresRearMass = EVTELIX.Upgrades.ToFixedFloat(desc.rearTyre.mass);
		carDetails.TyresRearFrictionMultiplier = EVTELIX.Upgrades.ToFixedFloat(desc.rearTyre.frictionMultiplier);
		carDetails.SuspFrontCaster = EVTELIX.Upgrades.ToFixedFloat(desc.frontSuspension.caster);
		carDetails.SuspFrontSpringLength = EVTELIX.Upgrades.ToFixedFloat(desc.frontSuspension.springLength);
		carDetails.SuspFrontStiffness = Mathf.RoundToInt(desc.frontSuspension.stiffness);
		carDetails.SuspFrontStabilizer = Mathf.RoundToInt(desc.frontSuspension.stabilizer);
		// Cast without rounding or range check; an enum value above 127 becomes negative on the
		// wire.
		carDetails.SuspFrontType = (sbyte)desc.frontSuspension.suspType;
		carDetails.SuspFrontAbsorbCoef = Mathf.RoundToInt(desc.frontSuspension.absorbCoef);
		carDetails.SuspFrontSlowBump = Mathf.RoundToInt(desc.frontSuspension.slowBump);
		carDetails.SuspFrontFastBump = Mathf.RoundToInt(desc.frontSuspension.fastBump);
		carDetails.SuspFrontSlowRebound = Mathf.RoundToInt(desc.frontSuspension.slowRebound);
		carDetails.SuspFrontFastRebound = Mathf.RoundToInt(desc.frontSuspension.fastRebound);
		carDetails.SuspFrontToeIn = EVTELIX.Upgrades.ToFixedFloat(desc.frontSuspension.toeIn);
		carDetails.SuspFrontCamber = EVTELIX.Upgrades.ToFixedFloat(desc.frontSuspension.camber);
		carDetails.SuspFrontAckerman = Mathf.RoundToInt(desc.frontSuspension.ackerman);
		carDetails.SuspFrontLock = Mathf.RoundToInt(desc.frontSuspension.frontLock);
		carDetails.SuspRearSpringLength = EVTELIX.Upgrades.ToFixedFloat(desc.rearSuspension.springLength);
		carDetails.SuspRearStiffness = Mathf.RoundToInt(desc.rearSuspension.stiffness);
		carDetails.SuspRearStabilizer = Mathf.RoundToInt(desc.rearSuspension.stabilizer);
		carDetails.SuspRearType = (sbyte)desc.rearSuspension.suspType;
		carDetails.SuspRearAbsorbCoef = Mathf.RoundToInt(desc.rearSuspension.absorbCoef);
		carDetails.SuspRearSlowBump = Mathf.RoundToInt(desc.rearSuspension.slowBump);
		carDetails.SuspRearFastBump = Mathf.RoundToInt(desc.rearSuspension.fastBump);
		carDetails.SuspRearSlowRebound = Mathf.RoundToInt(desc.rearSuspension.slowRebound);
		carDetails.SuspRearFastRebound = Mathf.RoundToInt(desc.rearSuspension.fastRebound);
		carDetails.SuspRearToeIn = EVTELIX.Upgrades.ToFixedFloat(desc.rearSuspension.toeIn);
		carDetails.SuspRearCamber = EVTELIX.Upgrades.ToFixedFloat(desc.rearSuspension.camber);
		carDetails.AeroCx = EVTELIX.Upgrades.ToFixedFloat(desc.aero.cx);
		carDetails.AeroSx = EVTELIX.Upgrades.ToFixedFloat(desc.aero.sx);
		carDetails.FrontDownForce = Mathf.RoundToInt(desc.aero.frontDownforce);
		carDetails.RearDownForce = Mathf.RoundToInt(desc.aero.rearDownforce);
		return carDetails;
	}

	/// <summary>
	/// Same result as ToCarDetails(desc), plus one Position per wheel in the order given. Each axis
	/// is encoded by ToThrift, so ToVector3 recovers the vectors. The wheels array must not be
	/// null.
	/// </summary>
	public static EVTELIX.Network.Thrift.Model.CarDetails ToCarDetails(this CarDesc desc, Vector3[] wheels)
	{
		EVTELIX.Network.Thrift.Model.CarDetails carDetails = desc.ToCarDetails();
		// A new list replaces any wheel list, so an empty array sends an empty list.
		carDetails.Wheels = new List<Position>();
		foreach (Vector3 vector in wheels)
		{
			Position position = new Position();
			position.X = vector.x.ToThrift();
			position.Y = vector.y.ToThrift();
			position.Z = vector.z.ToThrift();
			carDetails.Wheels.Add(position);
		}
		return carDetails;
	}

	/// <summary>
	/// Inverse of SByte2TyreType. The named types map back to 2, 3 and 4, and every other value is
	/// cast directly. The two methods must be changed together, or tyre types will not survive a
	/// round trip.
	/// </summary>
	private static sbyte TyreType2SByte(TyreType tyreType)
	{
		if (tyreType == TyreType.R888)
		{
			return 3;
		}
		if (tyreType == TyreType.Drift)
		{
			return 4;
		}
		if (tyreType != TyreType.TrackDay)
		{
			return (sbyte)tyreType;
		}
		return 2;
	}

	/// <summary>
	/// Encodes a float as 4 bytes in big-endian order, the layout ToFloat expects. A fresh array is
	/// returned on every call.
	/// </summary>
	public static byte[] ToThrift(this float fv)
	{
		byte[] bytes = BitConverter.GetBytes(fv);
		// GetBytes follows machine order, so little-endian hosts reverse the bytes to reach
		// big-endian.
		if (BitConverter.IsLittleEndian)
		{
			Array.Reverse(bytes);
		}
		return bytes;
	}
}
