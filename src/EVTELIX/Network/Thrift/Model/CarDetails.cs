using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class CarDetails : TBase
	{
		/// <summary>
		/// Each field's C# type follows its wire type: int for I32, short for I16, sbyte for Byte,
		/// bool for Bool. A Byte field such as MassFrontPercent can only hold -128 to 127, and a
		/// short such as Mass or an RPM only -32768 to 32767.
		/// </summary>
		private int _nitroTorqueBonus;
		private int _nitroDurationInMillis;
		private int _tyresFrontMass;
		/// <summary>
		/// Signed byte, so any tyre type above 127 cannot be stored here.
		/// </summary>
		private sbyte _tyresRearType;
		private short _tyresRearWidth;
		private sbyte _tyresRearProfile;
		private sbyte _tyresRearDiam;
		private int _tyresRearPressure;
		private int _tyresRearFrictionMultiplier;
		private int _tyresRearMass;
		private int _suspFrontStabilizer;
		private sbyte _suspFrontType;
		private int _suspFrontSpringLength;
		private int _suspFrontStiffness;
		private int _suspFrontSlowBump;
		private int _suspFrontFastBump;
		private int _suspFrontSlowRebound;
		private int _suspFrontFastRebound;
		private int _suspFrontToeIn;
		private int _suspFrontCamber;
		private int _suspFrontCaster;
		private int _suspFrontAckerman;
		private int _suspFrontLock;
		private int _suspFrontAbsorbCoef;
		private int _suspRearStabilizer;
		private sbyte _suspRearType;
		private int _suspRearSpringLength;
		private int _suspRearStiffness;
		private int _suspRearSlowBump;
		private int _suspRearFastBump;
		private int _suspRearSlowRebound;
		private int _suspRearFastRebound;
		private int _suspRearToeIn;
		private int _suspRearCamber;
		private int _suspRearAbsorbCoef;
		private int _aeroCx;
		private int _aeroSx;
		private int _frontDownForce;
		private int _rearDownForce;
		/// <summary>
		/// Mass travels as I16, so it is limited to -32768 to 32767 units, unlike the I32 tyre
		/// masses.
		/// </summary>
		private short _mass;
		private bool _calcFrontCenterMassFromWheels;
		private sbyte _massFrontPercent;
		private bool _calcRightCenterMassFromWheels;
		private sbyte _massRightPercent;
		private sbyte _massUpPercent;
		private int _centerX;
		private int _centerY;
		private int _centerZ;
		private int _length;
		private int _height;
		private int _width;
		private int _finalDrive;
		private List<int> _gears;
		private short _gearUpRPM;
		private short _gearDownRPM;
		private int _gearShiftingDelay;
		private short _standingStartRpmDown;
		private short _standingStartRpmUp;
		/// <summary>
		/// This is read from an I32 with an unchecked enum cast, so it may hold numbers that match
		/// no named GearType member.
		/// </summary>
		private GearType _gearType;
		private sbyte _diffLockCoef;
		private int _diffLossCoef;
		private int _transmissionLossCoef;
		private short _clutchMaxTorque;
		private List<ClutchMapCurveSample> _clutchMapCurveSamples;
		private short _maxTorque;
		private short _maxTorqueRPM;
		private short _revLimiter;
		private int _brakeTorqueRatio;
		private int _inertiaRatio;
		private List<TorqueCurveSample> _torqueCurveSamples;
		private short _cutRpm;
		private short _idleRpm;
		private bool _turboCharged;
		private int _turboPressure;
		private bool _useTC;
		private short _brakesMaxTorque;
		private sbyte _brakesFrontPercent;
		private bool _useAbs;
		private sbyte _tyresFrontDiam;
		private int _tyresFrontPressure;
		private sbyte _tyresFrontProfile;
		private sbyte _tyresFrontType;
		private short _tyresFrontWidth;
		private int _tyresFrontFrictionMultiplier;
		private List<Position> _wheels;
		private int _durability;

		/// <summary>
		/// Each setter raises its flag in __isset. Assigning the default value still counts as set,
		/// and that value is then written, compared and hashed.
		/// </summary>
		public int NitroTorqueBonus
		{
			get
			{
				return _nitroTorqueBonus;
			}
			set
			{
				__isset.nitroTorqueBonus = true;
				this._nitroTorqueBonus = value;
			}
		}

		public int NitroDurationInMillis
		{
			get
			{
				return _nitroDurationInMillis;
			}
			set
			{
				__isset.nitroDurationInMillis = true;
				this._nitroDurationInMillis = value;
			}
		}

		public int TyresFrontMass
		{
			get
			{
				return _tyresFrontMass;
			}
			set
			{
				__isset.tyresFrontMass = true;
				this._tyresFrontMass = value;
			}
		}

		public sbyte TyresRearType
		{
			get
			{
				return _tyresRearType;
			}
			set
			{
				__isset.tyresRearType = true;
				this._tyresRearType = value;
			}
		}

		public short TyresRearWidth
		{
			get
			{
				return _tyresRearWidth;
			}
			set
			{
				__isset.tyresRearWidth = true;
				this._tyresRearWidth = value;
			}
		}

		public sbyte TyresRearProfile
		{
			get
			{
				return _tyresRearProfile;
			}
			set
			{
				__isset.tyresRearProfile = true;
				this._tyresRearProfile = value;
			}
		}

		public sbyte TyresRearDiam
		{
			get
			{
				return _tyresRearDiam;
			}
			set
			{
				__isset.tyresRearDiam = true;
				this._tyresRearDiam = value;
			}
		}

		public int TyresRearPressure
		{
			get
			{
				return _tyresRearPressure;
			}
			set
			{
				__isset.tyresRearPressure = true;
				this._tyresRearPressure = value;
			}
		}

		public int TyresRearFrictionMultiplier
		{
			get
			{
				return _tyresRearFrictionMultiplier;
			}
			set
			{
				__isset.tyresRearFrictionMultiplier = true;
				this._tyresRearFrictionMultiplier = value;
			}
		}

		public int TyresRearMass
		{
			get
			{
				return _tyresRearMass;
			}
			set
			{
				__isset.tyresRearMass = true;
				this._tyresRearMass = value;
			}
		}

		public int SuspFrontStabilizer
		{
			get
			{
				return _suspFrontStabilizer;
			}
			set
			{
				__isset.suspFrontStabilizer = true;
				this._suspFrontStabilizer = value;
			}
		}

		public sbyte SuspFrontType
		{
			get
			{
				return _suspFrontType;
			}
			set
			{
				__isset.suspFrontType = true;
				this._suspFrontType = value;
			}
		}

		public int SuspFrontSpringLength
		{
			get
			{
				return _suspFrontSpringLength;
			}
			set
			{
				__isset.suspFrontSpringLength = true;
				this._suspFrontSpringLength = value;
			}
		}

		public int SuspFrontStiffness
		{
			get
			{
				return _suspFrontStiffness;
			}
			set
			{
				__isset.suspFrontStiffness = true;
				this._suspFrontStiffness = value;
			}
		}

		public int SuspFrontSlowBump
		{
			get
			{
				return _suspFrontSlowBump;
			}
			set
			{
				__isset.suspFrontSlowBump = true;
				this._suspFrontSlowBump = value;
			}
		}

		public int SuspFrontFastBump
		{
			get
			{
				return _suspFrontFastBump;
			}
			set
			{
				__isset.suspFrontFastBump = true;
				this._suspFrontFastBump = value;
			}
		}

		public int SuspFrontSlowRebound
		{
			get
			{
				return _suspFrontSlowRebound;
			}
			set
			{
				__isset.suspFrontSlowRebound = true;
				this._suspFrontSlowRebound = value;
			}
		}

		public int SuspFrontFastRebound
		{
			get
			{
				return _suspFrontFastRebound;
			}
			set
			{
				__isset.suspFrontFastRebound = true;
				this._suspFrontFastRebound = value;
			}
		}

		public int SuspFrontToeIn
		{
			get
			{
				return _suspFrontToeIn;
			}
			set
			{
				__isset.suspFrontToeIn = true;
				this._suspFrontToeIn = value;
			}
		}

		public int SuspFrontCamber
		{
			get
			{
				return _suspFrontCamber;
			}
			set
			{
				__isset.suspFrontCamber = true;
				this._suspFrontCamber = value;
			}
		}

		public int SuspFrontCaster
		{
			get
			{
				return _suspFrontCaster;
			}
			set
			{
				__isset.suspFrontCaster = true;
				this._suspFrontCaster = value;
			}
		}

		public int SuspFrontAckerman
		{
			get
			{
				return _suspFrontAckerman;
			}
			set
			{
				__isset.suspFrontAckerman = true;
				this._suspFrontAckerman = value;
			}
		}

		public int SuspFrontLock
		{
			get
			{
				return _suspFrontLock;
			}
			set
			{
				__isset.suspFrontLock = true;
				this._suspFrontLock = value;
			}
		}

		public int SuspFrontAbsorbCoef
		{
			get
			{
				return _suspFrontAbsorbCoef;
			}
			set
			{
				__isset.suspFrontAbsorbCoef = true;
				this._suspFrontAbsorbCoef = value;
			}
		}

		public int SuspRearStabilizer
		{
			get
			{
				return _suspRearStabilizer;
			}
			set
			{
				__isset.suspRearStabilizer = true;
				this._suspRearStabilizer = value;
			}
		}

		public sbyte SuspRearType
		{
			get
			{
				return _suspRearType;
			}
			set
			{
				__isset.suspRearType = true;
				this._suspRearType = value;
			}
		}

		public int SuspRearSpringLength
		{
			get
			{
				return _suspRearSpringLength;
			}
			set
			{
				__isset.suspRearSpringLength = true;
				this._suspRearSpringLength = value;
			}
		}

		public int SuspRearStiffness
		{
			get
			{
				return _suspRearStiffness;
			}
			set
			{
				__isset.suspRearStiffness = true;
				this._suspRearStiffness = value;
			}
		}

		public int SuspRearSlowBump
		{
			get
			{
				return _suspRearSlowBump;
			}
			set
			{
				__isset.suspRearSlowBump = true;
				this._suspRearSlowBump = value;
			}
		}

		public int SuspRearFastBump
		{
			get
			{
				return _suspRearFastBump;
			}
			set
			{
				__isset.suspRearFastBump = true;
				this._suspRearFastBump = value;
			}
		}

		public int SuspRearSlowRebound
		{
			get
			{
				return _suspRearSlowRebound;
			}
			set
			{
				__isset.suspRearSlowRebound = true;
				this._suspRearSlowRebound = value;
			}
		}

		public int SuspRearFastRebound
		{
			get
			{
				return _suspRearFastRebound;
			}
			set
			{
				__isset.suspRearFastRebound = true;
				this._suspRearFastRebound = value;
			}
		}

		public int SuspRearToeIn
		{
			get
			{
				return _suspRearToeIn;
			}
			set
			{
				__isset.suspRearToeIn = true;
				this._suspRearToeIn = value;
			}
		}

		public int SuspRearCamber
		{
			get
			{
				return _suspRearCamber;
			}
			set
			{
				__isset.suspRearCamber = true;
				this._suspRearCamber = value;
			}
		}

		public int SuspRearAbsorbCoef
		{
			get
			{
				return _suspRearAbsorbCoef;
			}
			set
			{
				__isset.suspRearAbsorbCoef = true;
				this._suspRearAbsorbCoef = value;
			}
		}

		public int AeroCx
		{
			get
			{
				return _aeroCx;
			}
			set
			{
				__isset.aeroCx = true;
				this._aeroCx = value;
			}
		}

		public int AeroSx
		{
			get
			{
				return _aeroSx;
			}
			set
			{
				__isset.aeroSx = true;
				this._aeroSx = value;
			}
		}

		public int FrontDownForce
		{
			get
			{
				return _frontDownForce;
			}
			set
			{
				__isset.frontDownForce = true;
				this._frontDownForce = value;
			}
		}

		public int RearDownForce
		{
			get
			{
				return _rearDownForce;
			}
			set
			{
				__isset.rearDownForce = true;
				this._rearDownForce = value;
			}
		}

		public short Mass
		{
			get
			{
				return _mass;
			}
			set
			{
				__isset.mass = true;
				this._mass = value;
			}
		}

		public bool CalcFrontCenterMassFromWheels
		{
			get
			{
				return _calcFrontCenterMassFromWheels;
			}
			set
			{
				__isset.calcFrontCenterMassFromWheels = true;
				this._calcFrontCenterMassFromWheels = value;
			}
		}

		public sbyte MassFrontPercent
		{
			get
			{
				return _massFrontPercent;
			}
			set
			{
				__isset.massFrontPercent = true;
				this._massFrontPercent = value;
			}
		}

		public bool CalcRightCenterMassFromWheels
		{
			get
			{
				return _calcRightCenterMassFromWheels;
			}
			set
			{
				__isset.calcRightCenterMassFromWheels = true;
				this._calcRightCenterMassFromWheels = value;
			}
		}

		public sbyte MassRightPercent
		{
			get
			{
				return _massRightPercent;
			}
			set
			{
				__isset.massRightPercent = true;
				this._massRightPercent = value;
			}
		}

		public sbyte MassUpPercent
		{
			get
			{
				return _massUpPercent;
			}
			set
			{
				__isset.massUpPercent = true;
				this._massUpPercent = value;
			}
		}

		public int CenterX
		{
			get
			{
				return _centerX;
			}
			set
			{
				__isset.centerX = true;
				this._centerX = value;
			}
		}

		public int CenterY
		{
			get
			{
				return _centerY;
			}
			set
			{
				__isset.centerY = true;
				this._centerY = value;
			}
		}

		public int CenterZ
		{
			get
			{
				return _centerZ;
			}
			set
			{
				__isset.centerZ = true;
				this._centerZ = value;
			}
		}

		public int Length
		{
			get
			{
				return _length;
			}
			set
			{
				__isset.length = true;
				this._length = value;
			}
		}

		public int Height
		{
			get
			{
				return _height;
			}
			set
			{
				__isset.height = true;
				this._height = value;
			}
		}

		public int Width
		{
			get
			{
				return _width;
			}
			set
			{
				__isset.width = true;
				this._width = value;
			}
		}

		public int FinalDrive
		{
			get
			{
				return _finalDrive;
			}
			set
			{
				__isset.finalDrive = true;
				this._finalDrive = value;
			}
		}

		/// <summary>
		/// The getter hands out the stored list itself, so a caller's edits to it are seen by Write
		/// and Equals without going through the setter or touching the flag.
		/// </summary>
		public List<int> Gears
		{
			get
			{
				return _gears;
			}
			set
			{
				__isset.gears = true;
				this._gears = value;
			}
		}

		public short GearUpRPM
		{
			get
			{
				return _gearUpRPM;
			}
			set
			{
				__isset.gearUpRPM = true;
				this._gearUpRPM = value;
			}
		}

		public short GearDownRPM
		{
			get
			{
				return _gearDownRPM;
			}
			set
			{
				__isset.gearDownRPM = true;
				this._gearDownRPM = value;
			}
		}

		public int GearShiftingDelay
		{
			get
			{
				return _gearShiftingDelay;
			}
			set
			{
				__isset.gearShiftingDelay = true;
				this._gearShiftingDelay = value;
			}
		}

		public short StandingStartRpmDown
		{
			get
			{
				return _standingStartRpmDown;
			}
			set
			{
				__isset.standingStartRpmDown = true;
				this._standingStartRpmDown = value;
			}
		}

		public short StandingStartRpmUp
		{
			get
			{
				return _standingStartRpmUp;
			}
			set
			{
				__isset.standingStartRpmUp = true;
				this._standingStartRpmUp = value;
			}
		}

		/// <summary>
		/// The enum is carried as I32 on the wire, so values outside the named members survive a
		/// Read and Write round trip.
		/// </summary>
		public GearType GearType
		{
			get
			{
				return _gearType;
			}
			set
			{
				__isset.gearType = true;
				this._gearType = value;
			}
		}

		public sbyte DiffLockCoef
		{
			get
			{
				return _diffLockCoef;
			}
			set
			{
				__isset.diffLockCoef = true;
				this._diffLockCoef = value;
			}
		}

		public int DiffLossCoef
		{
			get
			{
				return _diffLossCoef;
			}
			set
			{
				__isset.diffLossCoef = true;
				this._diffLossCoef = value;
			}
		}

		public int TransmissionLossCoef
		{
			get
			{
				return _transmissionLossCoef;
			}
			set
			{
				__isset.transmissionLossCoef = true;
				this._transmissionLossCoef = value;
			}
		}

		public short ClutchMaxTorque
		{
			get
			{
				return _clutchMaxTorque;
			}
			set
			{
				__isset.clutchMaxTorque = true;
				this._clutchMaxTorque = value;
			}
		}

		/// <summary>
		/// Like Gears, this returns the stored list, and edits made through it take effect in later
		/// writes.
		/// </summary>
		public List<ClutchMapCurveSample> ClutchMapCurveSamples
		{
			get
			{
				return _clutchMapCurveSamples;
			}
			set
			{
				__isset.clutchMapCurveSamples = true;
				this._clutchMapCurveSamples = value;
			}
		}

		public short MaxTorque
		{
			get
			{
				return _maxTorque;
			}
			set
			{
				__isset.maxTorque = true;
				this._maxTorque = value;
			}
		}

		public short MaxTorqueRPM
		{
			get
			{
				return _maxTorqueRPM;
			}
			set
			{
				__isset.maxTorqueRPM = true;
				this._maxTorqueRPM = value;
			}
		}

		public short RevLimiter
		{
			get
			{
				return _revLimiter;
			}
			set
			{
				__isset.revLimiter = true;
				this._revLimiter = value;
			}
		}

		public int BrakeTorqueRatio
		{
			get
			{
				return _brakeTorqueRatio;
			}
			set
			{
				__isset.brakeTorqueRatio = true;
				this._brakeTorqueRatio = value;
			}
		}

		public int InertiaRatio
		{
			get
			{
				return _inertiaRatio;
			}
			set
			{
				__isset.inertiaRatio = true;
				this._inertiaRatio = value;
			}
		}

		/// <summary>
		/// Like Gears, this returns the stored list, and edits made through it take effect in later
		/// writes.
		/// </summary>
		public List<TorqueCurveSample> TorqueCurveSamples
		{
			get
			{
				return _torqueCurveSamples;
			}
			set
			{
				__isset.torqueCurveSamples = true;
				this._torqueCurveSamples = value;
			}
		}

		public short CutRpm
		{
			get
			{
				return _cutRpm;
			}
			set
			{
				__isset.cutRpm = true;
				this._cutRpm = value;
			}
		}

		public short IdleRpm
		{
			get
			{
				return _idleRpm;
			}
			set
			{
				__isset.idleRpm = true;
				this._idleRpm = value;
			}
		}

		public bool TurboCharged
		{
			get
			{
				return _turboCharged;
			}
			set
			{
				__isset.turboCharged = true;
				this._turboCharged = value;
			}
		}

		public int TurboPressure
		{
			get
			{
				return _turboPressure;
			}
			set
			{
				__isset.turboPressure = true;
				this._turboPressure = value;
			}
		}

		public bool UseTC
		{
			get
			{
				return _useTC;
			}
			set
			{
				__isset.useTC = true;
				this._useTC = value;
			}
		}

		public short BrakesMaxTorque
		{
			get
			{
				return _brakesMaxTorque;
			}
			set
			{
				__isset.brakesMaxTorque = true;
				this._brakesMaxTorque = value;
			}
		}

		public sbyte BrakesFrontPercent
		{
			get
			{
				return _brakesFrontPercent;
			}
			set
			{
				__isset.brakesFrontPercent = true;
				this._brakesFrontPercent = value;
			}
		}

		public bool UseAbs
		{
			get
			{
				return _useAbs;
			}
			set
			{
				__isset.useAbs = true;
				this._useAbs = value;
			}
		}

		public sbyte TyresFrontDiam
		{
			get
			{
				return _tyresFrontDiam;
			}
			set
			{
				__isset.tyresFrontDiam = true;
				this._tyresFrontDiam = value;
			}
		}

		public int TyresFrontPressure
		{
			get
			{
				return _tyresFrontPressure;
			}
			set
			{
				__isset.tyresFrontPressure = true;
				this._tyresFrontPressure = value;
			}
		}

		public sbyte TyresFrontProfile
		{
			get
			{
				return _tyresFrontProfile;
			}
			set
			{
				__isset.tyresFrontProfile = true;
				this._tyresFrontProfile = value;
			}
		}

		public sbyte TyresFrontType
		{
			get
			{
				return _tyresFrontType;
			}
			set
			{
				__isset.tyresFrontType = true;
				this._tyresFrontType = value;
			}
		}

		public short TyresFrontWidth
		{
			get
			{
				return _tyresFrontWidth;
			}
			set
			{
				__isset.tyresFrontWidth = true;
				this._tyresFrontWidth = value;
			}
		}

		public int TyresFrontFrictionMultiplier
		{
			get
			{
				return _tyresFrontFrictionMultiplier;
			}
			set
			{
				__isset.tyresFrontFrictionMultiplier = true;
				this._tyresFrontFrictionMultiplier = value;
			}
		}

		/// <summary>
		/// Like Gears, this returns the stored list, and edits made through it take effect in later
		/// writes.
		/// </summary>
		public List<Position> Wheels
		{
			get
			{
				return _wheels;
			}
			set
			{
				__isset.wheels = true;
				this._wheels = value;
			}
		}

		public int Durability
		{
			get
			{
				return _durability;
			}
			set
			{
				__isset.durability = true;
				this._durability = value;
			}
		}

		/// <summary>
		/// The set flags, not the values, decide what Write sends, what Equals compares, what
		/// GetHashCode mixes in and what ToString prints. Every setter raises its flag, even one
		/// given 0 or false, so a field can only be made unset again by clearing its flag here
		/// directly.
		/// </summary>
		public Isset __isset;
		/// <summary>
		/// Marked Serializable because binary serialization of CarDetails needs every field type to
		/// be serializable, and this way the flags travel with the values.
		/// </summary>
		[Serializable]
		public struct Isset {
			public bool nitroTorqueBonus;
			public bool nitroDurationInMillis;
			public bool tyresFrontMass;
			public bool tyresRearType;
			public bool tyresRearWidth;
			public bool tyresRearProfile;
			public bool tyresRearDiam;
			public bool tyresRearPressure;
			public bool tyresRearFrictionMultiplier;
			public bool tyresRearMass;
			public bool suspFrontStabilizer;
			public bool suspFrontType;
			public bool suspFrontSpringLength;
			public bool suspFrontStiffness;
			public bool suspFrontSlowBump;
			public bool suspFrontFastBump;
			public bool suspFrontSlowRebound;
			public bool suspFrontFastRebound;
			public bool suspFrontToeIn;
			public bool suspFrontCamber;
			public bool suspFrontCaster;
			public bool suspFrontAckerman;
			public bool suspFrontLock;
			public bool suspFrontAbsorbCoef;
			public bool suspRearStabilizer;
			public bool suspRearType;
			public bool suspRearSpringLength;
			public bool suspRearStiffness;
			public bool suspRearSlowBump;
			public bool suspRearFastBump;
			public bool suspRearSlowRebound;
			public bool suspRearFastRebound;
			public bool suspRearToeIn;
			public bool suspRearCamber;
			public bool suspRearAbsorbCoef;
			public bool aeroCx;
			public bool aeroSx;
			public bool frontDownForce;
			public bool rearDownForce;
			public bool mass;
			public bool calcFrontCenterMassFromWheels;
			public bool massFrontPercent;
			public bool calcRightCenterMassFromWheels;
			public bool massRightPercent;
			public bool massUpPercent;
			public bool centerX;
			public bool centerY;
			public bool centerZ;
			public bool length;
			public bool height;
			public bool width;
			public bool finalDrive;
			public bool gears;
			public bool gearUpRPM;
			public bool gearDownRPM;
			public bool gearShiftingDelay;
			public bool standingStartRpmDown;
			public bool standingStartRpmUp;
			public bool gearType;
			public bool diffLockCoef;
			public bool diffLossCoef;
			public bool transmissionLossCoef;
			public bool clutchMaxTorque;
			public bool clutchMapCurveSamples;
			public bool maxTorque;
			public bool maxTorqueRPM;
			public bool revLimiter;
			public bool brakeTorqueRatio;
			public bool inertiaRatio;
			public bool torqueCurveSamples;
			public bool cutRpm;
			public bool idleRpm;
			public bool turboCharged;
			public bool turboPressure;
			public bool useTC;
			public bool brakesMaxTorque;
			public bool brakesFrontPercent;
			public bool useAbs;
			public bool tyresFrontDiam;
			public bool tyresFrontPressure;
			public bool tyresFrontProfile;
			public bool tyresFrontType;
			public bool tyresFrontWidth;
			public bool tyresFrontFrictionMultiplier;
			public bool wheels;
			public bool durability;
		}

		/// <summary>
		/// A new instance has every flag false and every list null, so Write emits only the stop
		/// marker until some properties are assigned.
		/// </summary>
		public CarDetails() {
		}

		/// <summary>
		/// Fields may arrive in any order, because each one is matched by ID inside the loop.
		/// Nothing is reset before reading, so on a reused instance a field absent from the stream
		/// keeps the value and flag left by an earlier Read or setter.
		/// </summary>
		public void Read (TProtocol iprot)
		{
			TField field;
			iprot.ReadStructBegin();
			while (true)
			{
				field = iprot.ReadFieldBegin();
				if (field.Type == TType.Stop) { 
					break;
				}
				// Every case checks the wire type before reading. A mismatch is skipped rather
				// than converted, so the property keeps its earlier value, which on a fresh
				// instance means it stays unset.
				switch (field.ID)
				{
					case 1:
						if (field.Type == TType.I32) {
							NitroTorqueBonus = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I32) {
							NitroDurationInMillis = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// Front tyre mass uses ID 3, near the rear tyre fields 4 to 10; the other
					// front tyre fields use IDs 79 to 84.
					case 3:
						if (field.Type == TType.I32) {
							TyresFrontMass = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						// ReadByte yields a signed byte that fits sbyte directly, so values arrive
						// in -128 to 127.
						if (field.Type == TType.Byte) {
							TyresRearType = iprot.ReadByte();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						// I16 fields read straight into short; a different integer width on the
						// wire is skipped here, not widened or narrowed.
						if (field.Type == TType.I16) {
							TyresRearWidth = iprot.ReadI16();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == TType.Byte) {
							TyresRearProfile = iprot.ReadByte();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 7:
						if (field.Type == TType.Byte) {
							TyresRearDiam = iprot.ReadByte();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 8:
						if (field.Type == TType.I32) {
							TyresRearPressure = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 9:
						if (field.Type == TType.I32) {
							TyresRearFrictionMultiplier = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 10:
						if (field.Type == TType.I32) {
							TyresRearMass = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 11:
						if (field.Type == TType.I32) {
							SuspFrontStabilizer = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 12:
						if (field.Type == TType.Byte) {
							SuspFrontType = iprot.ReadByte();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 13:
						if (field.Type == TType.I32) {
							SuspFrontSpringLength = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 14:
						if (field.Type == TType.I32) {
							SuspFrontStiffness = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 15:
						if (field.Type == TType.I32) {
							SuspFrontSlowBump = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 16:
						if (field.Type == TType.I32) {
							SuspFrontFastBump = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 17:
						if (field.Type == TType.I32) {
							SuspFrontSlowRebound = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 18:
						if (field.Type == TType.I32) {
							SuspFrontFastRebound = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 19:
						if (field.Type == TType.I32) {
							SuspFrontToeIn = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 20:
						if (field.Type == TType.I32) {
							SuspFrontCamber = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 21:
						if (field.Type == TType.I32) {
							SuspFrontCaster = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 22:
						if (field.Type == TType.I32) {
							SuspFrontAckerman = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 23:
						if (field.Type == TType.I32) {
							SuspFrontLock = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 24:
						if (field.Type == TType.I32) {
							SuspFrontAbsorbCoef = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 25:
						if (field.Type == TType.I32) {
							SuspRearStabilizer = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 26:
						if (field.Type == TType.Byte) {
							SuspRearType = iprot.ReadByte();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 27:
						if (field.Type == TType.I32) {
							SuspRearSpringLength = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 28:
						if (field.Type == TType.I32) {
							SuspRearStiffness = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 29:
						if (field.Type == TType.I32) {
							SuspRearSlowBump = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 30:
						if (field.Type == TType.I32) {
							SuspRearFastBump = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 31:
						if (field.Type == TType.I32) {
							SuspRearSlowRebound = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 32:
						if (field.Type == TType.I32) {
							SuspRearFastRebound = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 33:
						if (field.Type == TType.I32) {
							SuspRearToeIn = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 34:
						if (field.Type == TType.I32) {
							SuspRearCamber = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 35:
						if (field.Type == TType.I32) {
							SuspRearAbsorbCoef = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 36:
						if (field.Type == TType.I32) {
							AeroCx = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 37:
						if (field.Type == TType.I32) {
							AeroSx = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 38:
						if (field.Type == TType.I32) {
							FrontDownForce = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 39:
						if (field.Type == TType.I32) {
							RearDownForce = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 40:
						if (field.Type == TType.I16) {
							Mass = iprot.ReadI16();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 41:
						// Bool fields accept only the Bool wire type; a 0 or 1 sent as Byte is
						// skipped.
						if (field.Type == TType.Bool) {
							CalcFrontCenterMassFromWheels = iprot.ReadBool();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 42:
						if (field.Type == TType.Byte) {
							MassFrontPercent = iprot.ReadByte();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 43:
						if (field.Type == TType.Bool) {
							CalcRightCenterMassFromWheels = iprot.ReadBool();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 44:
						if (field.Type == TType.Byte) {
							MassRightPercent = iprot.ReadByte();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 45:
						if (field.Type == TType.Byte) {
							MassUpPercent = iprot.ReadByte();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 46:
						if (field.Type == TType.I32) {
							CenterX = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 47:
						if (field.Type == TType.I32) {
							CenterY = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 48:
						if (field.Type == TType.I32) {
							CenterZ = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 49:
						if (field.Type == TType.I32) {
							Length = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 50:
						if (field.Type == TType.I32) {
							Height = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 51:
						if (field.Type == TType.I32) {
							Width = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 52:
						if (field.Type == TType.I32) {
							FinalDrive = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 53:
						// The list case checks only that the field is a list. The element reads
						// below assume I32 elements.
						if (field.Type == TType.List) {
							{
								// A wire list replaces any earlier Gears rather than appending to
								// it. An empty wire list still sets the flag, which Write and
								// Equals treat differently from an absent field.
								Gears = new List<int>();
								TList _list3 = iprot.ReadListBegin();
								// A count of zero or less reads no elements, leaving an empty list
								// that is still flagged.
								for( int _i3 = 0; _i3 < _list3.Count; ++_i3)
								{
									int _elem3;
									_elem3 = iprot.ReadI32();
									Gears.Add(_elem3);
								}
								iprot.ReadListEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 54:
						if (field.Type == TType.I16) {
							GearUpRPM = iprot.ReadI16();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 55:
						if (field.Type == TType.I16) {
							GearDownRPM = iprot.ReadI16();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 56:
						if (field.Type == TType.I32) {
							GearShiftingDelay = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 57:
						if (field.Type == TType.I16) {
							StandingStartRpmDown = iprot.ReadI16();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 58:
						if (field.Type == TType.I16) {
							StandingStartRpmUp = iprot.ReadI16();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 59:
						if (field.Type == TType.I32) {
							// Any 32-bit value is cast into GearType without a range check. A
							// number matching no named member is kept as that number, and Write
							// later sends it back unchanged.
							GearType = (GearType)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 60:
						if (field.Type == TType.Byte) {
							DiffLockCoef = iprot.ReadByte();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 61:
						if (field.Type == TType.I32) {
							DiffLossCoef = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 62:
						if (field.Type == TType.I32) {
							TransmissionLossCoef = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 63:
						if (field.Type == TType.I16) {
							ClutchMaxTorque = iprot.ReadI16();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 64:
						if (field.Type == TType.List) {
							{
								// Each element is a fresh ClutchMapCurveSample that reads itself,
								// so it consumes exactly its own struct bytes and leaves the
								// stream at the next element.
								ClutchMapCurveSamples = new List<ClutchMapCurveSample>();
								TList _list4 = iprot.ReadListBegin();
								for( int _i4 = 0; _i4 < _list4.Count; ++_i4)
								{
									ClutchMapCurveSample _elem4;
									_elem4 = new ClutchMapCurveSample();
									_elem4.Read(iprot);
									ClutchMapCurveSamples.Add(_elem4);
								}
								iprot.ReadListEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 65:
						if (field.Type == TType.I16) {
							MaxTorque = iprot.ReadI16();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 66:
						if (field.Type == TType.I16) {
							MaxTorqueRPM = iprot.ReadI16();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 67:
						if (field.Type == TType.I16) {
							RevLimiter = iprot.ReadI16();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 68:
						if (field.Type == TType.I32) {
							BrakeTorqueRatio = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 69:
						if (field.Type == TType.I32) {
							InertiaRatio = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 70:
						if (field.Type == TType.List) {
							{
								// A wire list replaces any earlier TorqueCurveSamples; an empty
								// list is still flagged as set.
								TorqueCurveSamples = new List<TorqueCurveSample>();
								TList _list5 = iprot.ReadListBegin();
								for( int _i5 = 0; _i5 < _list5.Count; ++_i5)
								{
									TorqueCurveSample _elem5;
									_elem5 = new TorqueCurveSample();
									_elem5.Read(iprot);
									TorqueCurveSamples.Add(_elem5);
								}
								iprot.ReadListEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 71:
						if (field.Type == TType.I16) {
							CutRpm = iprot.ReadI16();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 72:
						if (field.Type == TType.I16) {
							IdleRpm = iprot.ReadI16();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 73:
						if (field.Type == TType.Bool) {
							TurboCharged = iprot.ReadBool();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 74:
						if (field.Type == TType.I32) {
							TurboPressure = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 75:
						if (field.Type == TType.Bool) {
							UseTC = iprot.ReadBool();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 76:
						if (field.Type == TType.I16) {
							BrakesMaxTorque = iprot.ReadI16();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 77:
						if (field.Type == TType.Byte) {
							BrakesFrontPercent = iprot.ReadByte();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 78:
						if (field.Type == TType.Bool) {
							UseAbs = iprot.ReadBool();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 79:
						if (field.Type == TType.Byte) {
							TyresFrontDiam = iprot.ReadByte();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 80:
						if (field.Type == TType.I32) {
							TyresFrontPressure = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 81:
						if (field.Type == TType.Byte) {
							TyresFrontProfile = iprot.ReadByte();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 82:
						if (field.Type == TType.Byte) {
							TyresFrontType = iprot.ReadByte();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 83:
						if (field.Type == TType.I16) {
							TyresFrontWidth = iprot.ReadI16();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 84:
						if (field.Type == TType.I32) {
							TyresFrontFrictionMultiplier = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 85:
						if (field.Type == TType.List) {
							{
								// A wire list replaces any earlier Wheels; each Position reads its
								// own struct from the stream.
								Wheels = new List<Position>();
								TList _list6 = iprot.ReadListBegin();
								for( int _i6 = 0; _i6 < _list6.Count; ++_i6)
								{
									Position _elem6;
									_elem6 = new Position();
									_elem6.Read(iprot);
									Wheels.Add(_elem6);
								}
								iprot.ReadListEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// Durability is the highest known ID, and anything above it goes to the
					// default skip.
					case 86:
						if (field.Type == TType.I32) {
							Durability = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// Unknown IDs, including any above 86, are skipped along with any nested
					// content, which keeps the stream aligned for the next field.
					default: 
						TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				// This runs for read and skipped fields alike, keeping every ReadFieldBegin paired
				// with its end call.
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}

		/// <summary>
		/// Set fields are written in ascending ID order. Each ID and wire type here must match the
		/// same field's case in Read; if the two disagree, the other side skips the field and
		/// leaves it unset.
		/// </summary>
		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("CarDetails");
			oprot.WriteStructBegin(struc);
			// One TField is reused for every field. Each block assigns Name, Type and ID before
			// WriteFieldBegin, so nothing carries over from the previous field, and any added
			// block must assign all three.
			TField field = new TField();
			// A flagged scalar is always sent, even when it holds 0, so the receiver sees it as
			// set.
			if (__isset.nitroTorqueBonus) {
				field.Name = "nitroTorqueBonus";
				field.Type = TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(NitroTorqueBonus);
				oprot.WriteFieldEnd();
			}
			if (__isset.nitroDurationInMillis) {
				field.Name = "nitroDurationInMillis";
				field.Type = TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(NitroDurationInMillis);
				oprot.WriteFieldEnd();
			}
			if (__isset.tyresFrontMass) {
				field.Name = "tyresFrontMass";
				field.Type = TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(TyresFrontMass);
				oprot.WriteFieldEnd();
			}
			// Byte fields are written with the Byte type so they pass the Byte check in Read.
			if (__isset.tyresRearType) {
				field.Name = "tyresRearType";
				field.Type = TType.Byte;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteByte(TyresRearType);
				oprot.WriteFieldEnd();
			}
			// Short fields must be tagged I16 here; tagging them I32 would make Read skip them.
			if (__isset.tyresRearWidth) {
				field.Name = "tyresRearWidth";
				field.Type = TType.I16;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteI16(TyresRearWidth);
				oprot.WriteFieldEnd();
			}
			if (__isset.tyresRearProfile) {
				field.Name = "tyresRearProfile";
				field.Type = TType.Byte;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				oprot.WriteByte(TyresRearProfile);
				oprot.WriteFieldEnd();
			}
			if (__isset.tyresRearDiam) {
				field.Name = "tyresRearDiam";
				field.Type = TType.Byte;
				field.ID = 7;
				oprot.WriteFieldBegin(field);
				oprot.WriteByte(TyresRearDiam);
				oprot.WriteFieldEnd();
			}
			if (__isset.tyresRearPressure) {
				field.Name = "tyresRearPressure";
				field.Type = TType.I32;
				field.ID = 8;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(TyresRearPressure);
				oprot.WriteFieldEnd();
			}
			if (__isset.tyresRearFrictionMultiplier) {
				field.Name = "tyresRearFrictionMultiplier";
				field.Type = TType.I32;
				field.ID = 9;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(TyresRearFrictionMultiplier);
				oprot.WriteFieldEnd();
			}
			if (__isset.tyresRearMass) {
				field.Name = "tyresRearMass";
				field.Type = TType.I32;
				field.ID = 10;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(TyresRearMass);
				oprot.WriteFieldEnd();
			}
			if (__isset.suspFrontStabilizer) {
				field.Name = "suspFrontStabilizer";
				field.Type = TType.I32;
				field.ID = 11;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(SuspFrontStabilizer);
				oprot.WriteFieldEnd();
			}
			if (__isset.suspFrontType) {
				field.Name = "suspFrontType";
				field.Type = TType.Byte;
				field.ID = 12;
				oprot.WriteFieldBegin(field);
				oprot.WriteByte(SuspFrontType);
				oprot.WriteFieldEnd();
			}
			if (__isset.suspFrontSpringLength) {
				field.Name = "suspFrontSpringLength";
				field.Type = TType.I32;
				field.ID = 13;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(SuspFrontSpringLength);
				oprot.WriteFieldEnd();
			}
			if (__isset.suspFrontStiffness) {
				field.Name = "suspFrontStiffness";
				field.Type = TType.I32;
				field.ID = 14;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(SuspFrontStiffness);
				oprot.WriteFieldEnd();
			}
			if (__isset.suspFrontSlowBump) {
				field.Name = "suspFrontSlowBump";
				field.Type = TType.I32;
				field.ID = 15;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(SuspFrontSlowBump);
				oprot.WriteFieldEnd();
			}
			if (__isset.suspFrontFastBump) {
				field.Name = "suspFrontFastBump";
				field.Type = TType.I32;
				field.ID = 16;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(SuspFrontFastBump);
				oprot.WriteFieldEnd();
			}
			if (__isset.suspFrontSlowRebound) {
				field.Name = "suspFrontSlowRebound";
				field.Type = TType.I32;
				field.ID = 17;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(SuspFrontSlowRebound);
				oprot.WriteFieldEnd();
			}
			if (__isset.suspFrontFastRebound) {
				field.Name = "suspFrontFastRebound";
				field.Type = TType.I32;
				field.ID = 18;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(SuspFrontFastRebound);
				oprot.WriteFieldEnd();
			}
			if (__isset.suspFrontToeIn) {
				field.Name = "suspFrontToeIn";
				field.Type = TType.I32;
				field.ID = 19;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(SuspFrontToeIn);
				oprot.WriteFieldEnd();
			}
			if (__isset.suspFrontCamber) {
				field.Name = "suspFrontCamber";
				field.Type = TType.I32;
				field.ID = 20;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(SuspFrontCamber);
				oprot.WriteFieldEnd();
			}
			if (__isset.suspFrontCaster) {
				field.Name = "suspFrontCaster";
				field.Type = TType.I32;
				field.ID = 21;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(SuspFrontCaster);
				oprot.WriteFieldEnd();
			}
			if (__isset.suspFrontAckerman) {
				field.Name = "suspFrontAckerman";
				field.Type = TType.I32;
				field.ID = 22;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(SuspFrontAckerman);
				oprot.WriteFieldEnd();
			}
			if (__isset.suspFrontLock) {
				field.Name = "suspFrontLock";
				field.Type = TType.I32;
				field.ID = 23;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(SuspFrontLock);
				oprot.WriteFieldEnd();
			}
			if (__isset.suspFrontAbsorbCoef) {
				field.Name = "suspFrontAbsorbCoef";
				field.Type = TType.I32;
				field.ID = 24;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(SuspFrontAbsorbCoef);
				oprot.WriteFieldEnd();
			}
			if (__isset.suspRearStabilizer) {
				field.Name = "suspRearStabilizer";
				field.Type = TType.I32;
				field.ID = 25;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(SuspRearStabilizer);
				oprot.WriteFieldEnd();
			}
			if (__isset.suspRearType) {
				field.Name = "suspRearType";
				field.Type = TType.Byte;
				field.ID = 26;
				oprot.WriteFieldBegin(field);
				oprot.WriteByte(SuspRearType);
				oprot.WriteFieldEnd();
			}
			if (__isset.suspRearSpringLength) {
				field.Name = "suspRearSpringLength";
				field.Type = TType.I32;
				field.ID = 27;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(SuspRearSpringLength);
				oprot.WriteFieldEnd();
			}
			if (__isset.suspRearStiffness) {
				field.Name = "suspRearStiffness";
				field.Type = TType.I32;
				field.ID = 28;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(SuspRearStiffness);
				oprot.WriteFieldEnd();
			}
			if (__isset.suspRearSlowBump) {
				field.Name = "suspRearSlowBump";
				field.Type = TType.I32;
				field.ID = 29;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(SuspRearSlowBump);
				oprot.WriteFieldEnd();
			}
			if (__isset.suspRearFastBump) {
				field.Name = "suspRearFastBump";
				field.Type = TType.I32;
				field.ID = 30;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(SuspRearFastBump);
				oprot.WriteFieldEnd();
			}
			if (__isset.suspRearSlowRebound) {
				field.Name = "suspRearSlowRebound";
				field.Type = TType.I32;
				field.ID = 31;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(SuspRearSlowRebound);
				oprot.WriteFieldEnd();
			}
			if (__isset.suspRearFastRebound) {
				field.Name = "suspRearFastRebound";
				field.Type = TType.I32;
				field.ID = 32;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(SuspRearFastRebound);
				oprot.WriteFieldEnd();
			}
			if (__isset.suspRearToeIn) {
				field.Name = "suspRearToeIn";
				field.Type = TType.I32;
				field.ID = 33;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(SuspRearToeIn);
				oprot.WriteFieldEnd();
			}
			if (__isset.suspRearCamber) {
				field.Name = "suspRearCamber";
				field.Type = TType.I32;
				field.ID = 34;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(SuspRearCamber);
				oprot.WriteFieldEnd();
			}
			if (__isset.suspRearAbsorbCoef) {
				field.Name = "suspRearAbsorbCoef";
				field.Type = TType.I32;
				field.ID = 35;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(SuspRearAbsorbCoef);
				oprot.WriteFieldEnd();
			}
			if (__isset.aeroCx) {
				field.Name = "aeroCx";
				field.Type = TType.I32;
				field.ID = 36;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(AeroCx);
				oprot.WriteFieldEnd();
			}
			if (__isset.aeroSx) {
				field.Name = "aeroSx";
				field.Type = TType.I32;
				field.ID = 37;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(AeroSx);
				oprot.WriteFieldEnd();
			}
			if (__isset.frontDownForce) {
				field.Name = "frontDownForce";
				field.Type = TType.I32;
				field.ID = 38;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(FrontDownForce);
				oprot.WriteFieldEnd();
			}
			if (__isset.rearDownForce) {
				field.Name = "rearDownForce";
				field.Type = TType.I32;
				field.ID = 39;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(RearDownForce);
				oprot.WriteFieldEnd();
			}
			if (__isset.mass) {
				field.Name = "mass";
				field.Type = TType.I16;
				field.ID = 40;
				oprot.WriteFieldBegin(field);
				oprot.WriteI16(Mass);
				oprot.WriteFieldEnd();
			}
			// Bool fields are tagged Bool to match the Bool check in case 41.
			if (__isset.calcFrontCenterMassFromWheels) {
				field.Name = "calcFrontCenterMassFromWheels";
				field.Type = TType.Bool;
				field.ID = 41;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(CalcFrontCenterMassFromWheels);
				oprot.WriteFieldEnd();
			}
			if (__isset.massFrontPercent) {
				field.Name = "massFrontPercent";
				field.Type = TType.Byte;
				field.ID = 42;
				oprot.WriteFieldBegin(field);
				oprot.WriteByte(MassFrontPercent);
				oprot.WriteFieldEnd();
			}
			if (__isset.calcRightCenterMassFromWheels) {
				field.Name = "calcRightCenterMassFromWheels";
				field.Type = TType.Bool;
				field.ID = 43;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(CalcRightCenterMassFromWheels);
				oprot.WriteFieldEnd();
			}
			if (__isset.massRightPercent) {
				field.Name = "massRightPercent";
				field.Type = TType.Byte;
				field.ID = 44;
				oprot.WriteFieldBegin(field);
				oprot.WriteByte(MassRightPercent);
				oprot.WriteFieldEnd();
			}
			if (__isset.massUpPercent) {
				field.Name = "massUpPercent";
				field.Type = TType.Byte;
				field.ID = 45;
				oprot.WriteFieldBegin(field);
				oprot.WriteByte(MassUpPercent);
				oprot.WriteFieldEnd();
			}
			if (__isset.centerX) {
				field.Name = "centerX";
				field.Type = TType.I32;
				field.ID = 46;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(CenterX);
				oprot.WriteFieldEnd();
			}
			if (__isset.centerY) {
				field.Name = "centerY";
				field.Type = TType.I32;
				field.ID = 47;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(CenterY);
				oprot.WriteFieldEnd();
			}
			if (__isset.centerZ) {
				field.Name = "centerZ";
				field.Type = TType.I32;
				field.ID = 48;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(CenterZ);
				oprot.WriteFieldEnd();
			}
			if (__isset.length) {
				field.Name = "length";
				field.Type = TType.I32;
				field.ID = 49;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Length);
				oprot.WriteFieldEnd();
			}
			if (__isset.height) {
				field.Name = "height";
				field.Type = TType.I32;
				field.ID = 50;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Height);
				oprot.WriteFieldEnd();
			}
			if (__isset.width) {
				field.Name = "width";
				field.Type = TType.I32;
				field.ID = 51;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Width);
				oprot.WriteFieldEnd();
			}
			if (__isset.finalDrive) {
				field.Name = "finalDrive";
				field.Type = TType.I32;
				field.ID = 52;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(FinalDrive);
				oprot.WriteFieldEnd();
			}
			// Scalar fields are written whenever flagged, but lists also need a non-null value; a
			// flagged null list is left out just as if it were unset.
			if (Gears != null && __isset.gears) {
				field.Name = "gears";
				field.Type = TType.List;
				field.ID = 53;
				oprot.WriteFieldBegin(field);
				{
					// The declared element type must stay I32 to match the ReadI32 calls in case
					// 53. The count is taken here, so the list must not change while it is being
					// written.
					oprot.WriteListBegin(new TList(TType.I32, Gears.Count));
					// Changing Gears during this loop makes List enumeration throw, leaving a
					// half-written list in the stream.
					foreach (int _iter7 in Gears)
					{
						oprot.WriteI32(_iter7);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (__isset.gearUpRPM) {
				field.Name = "gearUpRPM";
				field.Type = TType.I16;
				field.ID = 54;
				oprot.WriteFieldBegin(field);
				oprot.WriteI16(GearUpRPM);
				oprot.WriteFieldEnd();
			}
			if (__isset.gearDownRPM) {
				field.Name = "gearDownRPM";
				field.Type = TType.I16;
				field.ID = 55;
				oprot.WriteFieldBegin(field);
				oprot.WriteI16(GearDownRPM);
				oprot.WriteFieldEnd();
			}
			if (__isset.gearShiftingDelay) {
				field.Name = "gearShiftingDelay";
				field.Type = TType.I32;
				field.ID = 56;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(GearShiftingDelay);
				oprot.WriteFieldEnd();
			}
			if (__isset.standingStartRpmDown) {
				field.Name = "standingStartRpmDown";
				field.Type = TType.I16;
				field.ID = 57;
				oprot.WriteFieldBegin(field);
				oprot.WriteI16(StandingStartRpmDown);
				oprot.WriteFieldEnd();
			}
			if (__isset.standingStartRpmUp) {
				field.Name = "standingStartRpmUp";
				field.Type = TType.I16;
				field.ID = 58;
				oprot.WriteFieldBegin(field);
				oprot.WriteI16(StandingStartRpmUp);
				oprot.WriteFieldEnd();
			}
			if (__isset.gearType) {
				field.Name = "gearType";
				field.Type = TType.I32;
				field.ID = 59;
				oprot.WriteFieldBegin(field);
				// The enum goes out as its underlying int, which is the inverse of the cast in
				// case 59.
				oprot.WriteI32((int)GearType);
				oprot.WriteFieldEnd();
			}
			if (__isset.diffLockCoef) {
				field.Name = "diffLockCoef";
				field.Type = TType.Byte;
				field.ID = 60;
				oprot.WriteFieldBegin(field);
				oprot.WriteByte(DiffLockCoef);
				oprot.WriteFieldEnd();
			}
			if (__isset.diffLossCoef) {
				field.Name = "diffLossCoef";
				field.Type = TType.I32;
				field.ID = 61;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(DiffLossCoef);
				oprot.WriteFieldEnd();
			}
			if (__isset.transmissionLossCoef) {
				field.Name = "transmissionLossCoef";
				field.Type = TType.I32;
				field.ID = 62;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(TransmissionLossCoef);
				oprot.WriteFieldEnd();
			}
			if (__isset.clutchMaxTorque) {
				field.Name = "clutchMaxTorque";
				field.Type = TType.I16;
				field.ID = 63;
				oprot.WriteFieldBegin(field);
				oprot.WriteI16(ClutchMaxTorque);
				oprot.WriteFieldEnd();
			}
			// The element type is Struct because each ClutchMapCurveSample writes its own struct.
			if (ClutchMapCurveSamples != null && __isset.clutchMapCurveSamples) {
				field.Name = "clutchMapCurveSamples";
				field.Type = TType.List;
				field.ID = 64;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.Struct, ClutchMapCurveSamples.Count));
					foreach (ClutchMapCurveSample _iter8 in ClutchMapCurveSamples)
					{
						_iter8.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (__isset.maxTorque) {
				field.Name = "maxTorque";
				field.Type = TType.I16;
				field.ID = 65;
				oprot.WriteFieldBegin(field);
				oprot.WriteI16(MaxTorque);
				oprot.WriteFieldEnd();
			}
			if (__isset.maxTorqueRPM) {
				field.Name = "maxTorqueRPM";
				field.Type = TType.I16;
				field.ID = 66;
				oprot.WriteFieldBegin(field);
				oprot.WriteI16(MaxTorqueRPM);
				oprot.WriteFieldEnd();
			}
			if (__isset.revLimiter) {
				field.Name = "revLimiter";
				field.Type = TType.I16;
				field.ID = 67;
				oprot.WriteFieldBegin(field);
				oprot.WriteI16(RevLimiter);
				oprot.WriteFieldEnd();
			}
			if (__isset.brakeTorqueRatio) {
				field.Name = "brakeTorqueRatio";
				field.Type = TType.I32;
				field.ID = 68;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(BrakeTorqueRatio);
				oprot.WriteFieldEnd();
			}
			if (__isset.inertiaRatio) {
				field.Name = "inertiaRatio";
				field.Type = TType.I32;
				field.ID = 69;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(InertiaRatio);
				oprot.WriteFieldEnd();
			}
			if (TorqueCurveSamples != null && __isset.torqueCurveSamples) {
				field.Name = "torqueCurveSamples";
				field.Type = TType.List;
				field.ID = 70;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.Struct, TorqueCurveSamples.Count));
					foreach (TorqueCurveSample _iter9 in TorqueCurveSamples)
					{
						_iter9.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (__isset.cutRpm) {
				field.Name = "cutRpm";
				field.Type = TType.I16;
				field.ID = 71;
				oprot.WriteFieldBegin(field);
				oprot.WriteI16(CutRpm);
				oprot.WriteFieldEnd();
			}
			if (__isset.idleRpm) {
				field.Name = "idleRpm";
				field.Type = TType.I16;
				field.ID = 72;
				oprot.WriteFieldBegin(field);
				oprot.WriteI16(IdleRpm);
				oprot.WriteFieldEnd();
			}
			if (__isset.turboCharged) {
				field.Name = "turboCharged";
				field.Type = TType.Bool;
				field.ID = 73;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(TurboCharged);
				oprot.WriteFieldEnd();
			}
			if (__isset.turboPressure) {
				field.Name = "turboPressure";
				field.Type = TType.I32;
				field.ID = 74;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(TurboPressure);
				oprot.WriteFieldEnd();
			}
			if (__isset.useTC) {
				field.Name = "useTC";
				field.Type = TType.Bool;
				field.ID = 75;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(UseTC);
				oprot.WriteFieldEnd();
			}
			if (__isset.brakesMaxTorque) {
				field.Name = "brakesMaxTorque";
				field.Type = TType.I16;
				field.ID = 76;
				oprot.WriteFieldBegin(field);
				oprot.WriteI16(BrakesMaxTorque);
				oprot.WriteFieldEnd();
			}
			if (__isset.brakesFrontPercent) {
				field.Name = "brakesFrontPercent";
				field.Type = TType.Byte;
				field.ID = 77;
				oprot.WriteFieldBegin(field);
				oprot.WriteByte(BrakesFrontPercent);
				oprot.WriteFieldEnd();
			}
			if (__isset.useAbs) {
				field.Name = "useAbs";
				field.Type = TType.Bool;
				field.ID = 78;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(UseAbs);
				oprot.WriteFieldEnd();
			}
			if (__isset.tyresFrontDiam) {
				field.Name = "tyresFrontDiam";
				field.Type = TType.Byte;
				field.ID = 79;
				oprot.WriteFieldBegin(field);
				oprot.WriteByte(TyresFrontDiam);
				oprot.WriteFieldEnd();
			}
			if (__isset.tyresFrontPressure) {
				field.Name = "tyresFrontPressure";
				field.Type = TType.I32;
				field.ID = 80;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(TyresFrontPressure);
				oprot.WriteFieldEnd();
			}
			if (__isset.tyresFrontProfile) {
				field.Name = "tyresFrontProfile";
				field.Type = TType.Byte;
				field.ID = 81;
				oprot.WriteFieldBegin(field);
				oprot.WriteByte(TyresFrontProfile);
				oprot.WriteFieldEnd();
			}
			if (__isset.tyresFrontType) {
				field.Name = "tyresFrontType";
				field.Type = TType.Byte;
				field.ID = 82;
				oprot.WriteFieldBegin(field);
				oprot.WriteByte(TyresFrontType);
				oprot.WriteFieldEnd();
			}
			if (__isset.tyresFrontWidth) {
				field.Name = "tyresFrontWidth";
				field.Type = TType.I16;
				field.ID = 83;
				oprot.WriteFieldBegin(field);
				oprot.WriteI16(TyresFrontWidth);
				oprot.WriteFieldEnd();
			}
			if (__isset.tyresFrontFrictionMultiplier) {
				field.Name = "tyresFrontFrictionMultiplier";
				field.Type = TType.I32;
				field.ID = 84;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(TyresFrontFrictionMultiplier);
				oprot.WriteFieldEnd();
			}
			// Wheels are written only when flagged and non-null; each Position writes its own
			// struct bytes.
			if (Wheels != null && __isset.wheels) {
				field.Name = "wheels";
				field.Type = TType.List;
				field.ID = 85;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.Struct, Wheels.Count));
					foreach (Position _iter10 in Wheels)
					{
						_iter10.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (__isset.durability) {
				field.Name = "durability";
				field.Type = TType.I32;
				field.ID = 86;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Durability);
				oprot.WriteFieldEnd();
			}
			// The stop marker is what ends the reader's ReadFieldBegin loop. Without it, the
			// reader would treat whatever bytes follow as further fields.
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		/// <summary>
		/// Two instances are equal only when every field has the same set flag on both sides and,
		/// where set, the same value. For example, Durability set to 0 on one side and left unset
		/// on the other makes them unequal, even though both properties return 0.
		/// </summary>
		public override bool Equals(object that) {
			var other = that as CarDetails;
			// as yields null for any other type, so comparing with a non-CarDetails object or with
			// null gives false.
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			// Scalar fields compare through System.Object.Equals on boxed values of the same type.
			// List fields go through TCollections.Equals rather than List.Equals, which would
			// compare references only.
			return ((__isset.nitroTorqueBonus == other.__isset.nitroTorqueBonus) && ((!__isset.nitroTorqueBonus) || (System.Object.Equals(NitroTorqueBonus, other.NitroTorqueBonus))))
				&& ((__isset.nitroDurationInMillis == other.__isset.nitroDurationInMillis) && ((!__isset.nitroDurationInMillis) || (System.Object.Equals(NitroDurationInMillis, other.NitroDurationInMillis))))
				&& ((__isset.tyresFrontMass == other.__isset.tyresFrontMass) && ((!__isset.tyresFrontMass) || (System.Object.Equals(TyresFrontMass, other.TyresFrontMass))))
				&& ((__isset.tyresRearType == other.__isset.tyresRearType) && ((!__isset.tyresRearType) || (System.Object.Equals(TyresRearType, other.TyresRearType))))
				&& ((__isset.tyresRearWidth == other.__isset.tyresRearWidth) && ((!__isset.tyresRearWidth) || (System.Object.Equals(TyresRearWidth, other.TyresRearWidth))))
				&& ((__isset.tyresRearProfile == other.__isset.tyresRearProfile) && ((!__isset.tyresRearProfile) || (System.Object.Equals(TyresRearProfile, other.TyresRearProfile))))
				&& ((__isset.tyresRearDiam == other.__isset.tyresRearDiam) && ((!__isset.tyresRearDiam) || (System.Object.Equals(TyresRearDiam, other.TyresRearDiam))))
				&& ((__isset.tyresRearPressure == other.__isset.tyresRearPressure) && ((!__isset.tyresRearPressure) || (System.Object.Equals(TyresRearPressure, other.TyresRearPressure))))
				&& ((__isset.tyresRearFrictionMultiplier == other.__isset.tyresRearFrictionMultiplier) && ((!__isset.tyresRearFrictionMultiplier) || (System.Object.Equals(TyresRearFrictionMultiplier, other.TyresRearFrictionMultiplier))))
				&& ((__isset.tyresRearMass == other.__isset.tyresRearMass) && ((!__isset.tyresRearMass) || (System.Object.Equals(TyresRearMass, other.TyresRearMass))))
				&& ((__isset.suspFrontStabilizer == other.__isset.suspFrontStabilizer) && ((!__isset.suspFrontStabilizer) || (System.Object.Equals(SuspFrontStabilizer, other.SuspFrontStabilizer))))
				&& ((__isset.suspFrontType == other.__isset.suspFrontType) && ((!__isset.suspFrontType) || (System.Object.Equals(SuspFrontType, other.SuspFrontType))))
				&& ((__isset.suspFrontSpringLength == other.__isset.suspFrontSpringLength) && ((!__isset.suspFrontSpringLength) || (System.Object.Equals(SuspFrontSpringLength, other.SuspFrontSpringLength))))
				&& ((__isset.suspFrontStiffness == other.__isset.suspFrontStiffness) && ((!__isset.suspFrontStiffness) || (System.Object.Equals(SuspFrontStiffness, other.SuspFrontStiffness))))
				&& ((__isset.suspFrontSlowBump == other.__isset.suspFrontSlowBump) && ((!__isset.suspFrontSlowBump) || (System.Object.Equals(SuspFrontSlowBump, other.SuspFrontSlowBump))))
				&& ((__isset.suspFrontFastBump == other.__isset.suspFrontFastBump) && ((!__isset.suspFrontFastBump) || (System.Object.Equals(SuspFrontFastBump, other.SuspFrontFastBump))))
				&& ((__isset.suspFrontSlowRebound == other.__isset.suspFrontSlowRebound) && ((!__isset.suspFrontSlowRebound) || (System.Object.Equals(SuspFrontSlowRebound, other.SuspFrontSlowRebound))))
				&& ((__isset.suspFrontFastRebound == other.__isset.suspFrontFastRebound) && ((!__isset.suspFrontFastRebound) || (System.Object.Equals(SuspFrontFastRebound, other.SuspFrontFastRebound))))
				&& ((__isset.suspFrontToeIn == other.__isset.suspFrontToeIn) && ((!__isset.suspFrontToeIn) || (System.Object.Equals(SuspFrontToeIn, other.SuspFrontToeIn))))
				&& ((__isset.suspFrontCamber == other.__isset.suspFrontCamber) && ((!__isset.suspFrontCamber) || (System.Object.Equals(SuspFrontCamber, other.SuspFrontCamber))))
				&& ((__isset.suspFrontCaster == other.__isset.suspFrontCaster) && ((!__isset.suspFrontCaster) || (System.Object.Equals(SuspFrontCaster, other.SuspFrontCaster))))
				&& ((__isset.suspFrontAckerman == other.__isset.suspFrontAckerman) && ((!__isset.suspFrontAckerman) || (System.Object.Equals(SuspFrontAckerman, other.SuspFrontAckerman))))
				&& ((__isset.suspFrontLock == other.__isset.suspFrontLock) && ((!__isset.suspFrontLock) || (System.Object.Equals(SuspFrontLock, other.SuspFrontLock))))
				&& ((__isset.suspFrontAbsorbCoef == other.__isset.suspFrontAbsorbCoef) && ((!__isset.suspFrontAbsorbCoef) || (System.Object.Equals(SuspFrontAbsorbCoef, other.SuspFrontAbsorbCoef))))
				&& ((__isset.suspRearStabilizer == other.__isset.suspRearStabilizer) && ((!__isset.suspRearStabilizer) || (System.Object.Equals(SuspRearStabilizer, other.SuspRearStabilizer))))
				&& ((__isset.suspRearType == other.__isset.suspRearType) && ((!__isset.suspRearType) || (System.Object.Equals(SuspRearType, other.SuspRearType))))
				&& ((__isset.suspRearSpringLength == other.__isset.suspRearSpringLength) && ((!__isset.suspRearSpringLength) || (System.Object.Equals(SuspRearSpringLength, other.SuspRearSpringLength))))
				&& ((__isset.suspRearStiffness == other.__isset.suspRearStiffness) && ((!__isset.suspRearStiffness) || (System.Object.Equals(SuspRearStiffness, other.SuspRearStiffness))))
				&& ((__isset.suspRearSlowBump == other.__isset.suspRearSlowBump) && ((!__isset.suspRearSlowBump) || (System.Object.Equals(SuspRearSlowBump, other.SuspRearSlowBump))))
				&& ((__isset.suspRearFastBump == other.__isset.suspRearFastBump) && ((!__isset.suspRearFastBump) || (System.Object.Equals(SuspRearFastBump, other.SuspRearFastBump))))
				&& ((__isset.suspRearSlowRebound == other.__isset.suspRearSlowRebound) && ((!__isset.suspRearSlowRebound) || (System.Object.Equals(SuspRearSlowRebound, other.SuspRearSlowRebound))))
				&& ((__isset.suspRearFastRebound == other.__isset.suspRearFastRebound) && ((!__isset.suspRearFastRebound) || (System.Object.Equals(SuspRearFastRebound, other.SuspRearFastRebound))))
				&& ((__isset.suspRearToeIn == other.__isset.suspRearToeIn) && ((!__isset.suspRearToeIn) || (System.Object.Equals(SuspRearToeIn, other.SuspRearToeIn))))
				&& ((__isset.suspRearCamber == other.__isset.suspRearCamber) && ((!__isset.suspRearCamber) || (System.Object.Equals(SuspRearCamber, other.SuspRearCamber))))
				&& ((__isset.suspRearAbsorbCoef == other.__isset.suspRearAbsorbCoef) && ((!__isset.suspRearAbsorbCoef) || (System.Object.Equals(SuspRearAbsorbCoef, other.SuspRearAbsorbCoef))))
				&& ((__isset.aeroCx == other.__isset.aeroCx) && ((!__isset.aeroCx) || (System.Object.Equals(AeroCx, other.AeroCx))))
				&& ((__isset.aeroSx == other.__isset.aeroSx) && ((!__isset.aeroSx) || (System.Object.Equals(AeroSx, other.AeroSx))))
				&& ((__isset.frontDownForce == other.__isset.frontDownForce) && ((!__isset.frontDownForce) || (System.Object.Equals(FrontDownForce, other.FrontDownForce))))
				&& ((__isset.rearDownForce == other.__isset.rearDownForce) && ((!__isset.rearDownForce) || (System.Object.Equals(RearDownForce, other.RearDownForce))))
				&& ((__isset.mass == other.__isset.mass) && ((!__isset.mass) || (System.Object.Equals(Mass, other.Mass))))
				&& ((__isset.calcFrontCenterMassFromWheels == other.__isset.calcFrontCenterMassFromWheels) && ((!__isset.calcFrontCenterMassFromWheels) || (System.Object.Equals(CalcFrontCenterMassFromWheels, other.CalcFrontCenterMassFromWheels))))
				&& ((__isset.massFrontPercent == other.__isset.massFrontPercent) && ((!__isset.massFrontPercent) || (System.Object.Equals(MassFrontPercent, other.MassFrontPercent))))
				&& ((__isset.calcRightCenterMassFromWheels == other.__isset.calcRightCenterMassFromWheels) && ((!__isset.calcRightCenterMassFromWheels) || (System.Object.Equals(CalcRightCenterMassFromWheels, other.CalcRightCenterMassFromWheels))))
				&& ((__isset.massRightPercent == other.__isset.massRightPercent) && ((!__isset.massRightPercent) || (System.Object.Equals(MassRightPercent, other.MassRightPercent))))
				&& ((__isset.massUpPercent == other.__isset.massUpPercent) && ((!__isset.massUpPercent) || (System.Object.Equals(MassUpPercent, other.MassUpPercent))))
				&& ((__isset.centerX == other.__isset.centerX) && ((!__isset.centerX) || (System.Object.Equals(CenterX, other.CenterX))))
				&& ((__isset.centerY == other.__isset.centerY) && ((!__isset.centerY) || (System.Object.Equals(CenterY, other.CenterY))))
				&& ((__isset.centerZ == other.__isset.centerZ) && ((!__isset.centerZ) || (System.Object.Equals(CenterZ, other.CenterZ))))
				&& ((__isset.length == other.__isset.length) && ((!__isset.length) || (System.Object.Equals(Length, other.Length))))
				&& ((__isset.height == other.__isset.height) && ((!__isset.height) || (System.Object.Equals(Height, other.Height))))
				&& ((__isset.width == other.__isset.width) && ((!__isset.width) || (System.Object.Equals(Width, other.Width))))
				&& ((__isset.finalDrive == other.__isset.finalDrive) && ((!__isset.finalDrive) || (System.Object.Equals(FinalDrive, other.FinalDrive))))
				&& ((__isset.gears == other.__isset.gears) && ((!__isset.gears) || (TCollections.Equals(Gears, other.Gears))))
				&& ((__isset.gearUpRPM == other.__isset.gearUpRPM) && ((!__isset.gearUpRPM) || (System.Object.Equals(GearUpRPM, other.GearUpRPM))))
				&& ((__isset.gearDownRPM == other.__isset.gearDownRPM) && ((!__isset.gearDownRPM) || (System.Object.Equals(GearDownRPM, other.GearDownRPM))))
				&& ((__isset.gearShiftingDelay == other.__isset.gearShiftingDelay) && ((!__isset.gearShiftingDelay) || (System.Object.Equals(GearShiftingDelay, other.GearShiftingDelay))))
				&& ((__isset.standingStartRpmDown == other.__isset.standingStartRpmDown) && ((!__isset.standingStartRpmDown) || (System.Object.Equals(StandingStartRpmDown, other.StandingStartRpmDown))))
				&& ((__isset.standingStartRpmUp == other.__isset.standingStartRpmUp) && ((!__isset.standingStartRpmUp) || (System.Object.Equals(StandingStartRpmUp, other.StandingStartRpmUp))))
				&& ((__isset.gearType == other.__isset.gearType) && ((!__isset.gearType) || (System.Object.Equals(GearType, other.GearType))))
				&& ((__isset.diffLockCoef == other.__isset.diffLockCoef) && ((!__isset.diffLockCoef) || (System.Object.Equals(DiffLockCoef, other.DiffLockCoef))))
				&& ((__isset.diffLossCoef == other.__isset.diffLossCoef) && ((!__isset.diffLossCoef) || (System.Object.Equals(DiffLossCoef, other.DiffLossCoef))))
				&& ((__isset.transmissionLossCoef == other.__isset.transmissionLossCoef) && ((!__isset.transmissionLossCoef) || (System.Object.Equals(TransmissionLossCoef, other.TransmissionLossCoef))))
				&& ((__isset.clutchMaxTorque == other.__isset.clutchMaxTorque) && ((!__isset.clutchMaxTorque) || (System.Object.Equals(ClutchMaxTorque, other.ClutchMaxTorque))))
				&& ((__isset.clutchMapCurveSamples == other.__isset.clutchMapCurveSamples) && ((!__isset.clutchMapCurveSamples) || (TCollections.Equals(ClutchMapCurveSamples, other.ClutchMapCurveSamples))))
				&& ((__isset.maxTorque == other.__isset.maxTorque) && ((!__isset.maxTorque) || (System.Object.Equals(MaxTorque, other.MaxTorque))))
				&& ((__isset.maxTorqueRPM == other.__isset.maxTorqueRPM) && ((!__isset.maxTorqueRPM) || (System.Object.Equals(MaxTorqueRPM, other.MaxTorqueRPM))))
				&& ((__isset.revLimiter == other.__isset.revLimiter) && ((!__isset.revLimiter) || (System.Object.Equals(RevLimiter, other.RevLimiter))))
				&& ((__isset.brakeTorqueRatio == other.__isset.brakeTorqueRatio) && ((!__isset.brakeTorqueRatio) || (System.Object.Equals(BrakeTorqueRatio, other.BrakeTorqueRatio))))
				&& ((__isset.inertiaRatio == other.__isset.inertiaRatio) && ((!__isset.inertiaRatio) || (System.Object.Equals(InertiaRatio, other.InertiaRatio))))
				&& ((__isset.torqueCurveSamples == other.__isset.torqueCurveSamples) && ((!__isset.torqueCurveSamples) || (TCollections.Equals(TorqueCurveSamples, other.TorqueCurveSamples))))
				&& ((__isset.cutRpm == other.__isset.cutRpm) && ((!__isset.cutRpm) || (System.Object.Equals(CutRpm, other.CutRpm))))
				&& ((__isset.idleRpm == other.__isset.idleRpm) && ((!__isset.idleRpm) || (System.Object.Equals(IdleRpm, other.IdleRpm))))
				&& ((__isset.turboCharged == other.__isset.turboCharged) && ((!__isset.turboCharged) || (System.Object.Equals(TurboCharged, other.TurboCharged))))
				&& ((__isset.turboPressure == other.__isset.turboPressure) && ((!__isset.turboPressure) || (System.Object.Equals(TurboPressure, other.TurboPressure))))
				&& ((__isset.useTC == other.__isset.useTC) && ((!__isset.useTC) || (System.Object.Equals(UseTC, other.UseTC))))
				&& ((__isset.brakesMaxTorque == other.__isset.brakesMaxTorque) && ((!__isset.brakesMaxTorque) || (System.Object.Equals(BrakesMaxTorque, other.BrakesMaxTorque))))
				&& ((__isset.brakesFrontPercent == other.__isset.brakesFrontPercent) && ((!__isset.brakesFrontPercent) || (System.Object.Equals(BrakesFrontPercent, other.BrakesFrontPercent))))
				&& ((__isset.useAbs == other.__isset.useAbs) && ((!__isset.useAbs) || (System.Object.Equals(UseAbs, other.UseAbs))))
				&& ((__isset.tyresFrontDiam == other.__isset.tyresFrontDiam) && ((!__isset.tyresFrontDiam) || (System.Object.Equals(TyresFrontDiam, other.TyresFrontDiam))))
				&& ((__isset.tyresFrontPressure == other.__isset.tyresFrontPressure) && ((!__isset.tyresFrontPressure) || (System.Object.Equals(TyresFrontPressure, other.TyresFrontPressure))))
				&& ((__isset.tyresFrontProfile == other.__isset.tyresFrontProfile) && ((!__isset.tyresFrontProfile) || (System.Object.Equals(TyresFrontProfile, other.TyresFrontProfile))))
				&& ((__isset.tyresFrontType == other.__isset.tyresFrontType) && ((!__isset.tyresFrontType) || (System.Object.Equals(TyresFrontType, other.TyresFrontType))))
				&& ((__isset.tyresFrontWidth == other.__isset.tyresFrontWidth) && ((!__isset.tyresFrontWidth) || (System.Object.Equals(TyresFrontWidth, other.TyresFrontWidth))))
				&& ((__isset.tyresFrontFrictionMultiplier == other.__isset.tyresFrontFrictionMultiplier) && ((!__isset.tyresFrontFrictionMultiplier) || (System.Object.Equals(TyresFrontFrictionMultiplier, other.TyresFrontFrictionMultiplier))))
				&& ((__isset.wheels == other.__isset.wheels) && ((!__isset.wheels) || (TCollections.Equals(Wheels, other.Wheels))))
				&& ((__isset.durability == other.__isset.durability) && ((!__isset.durability) || (System.Object.Equals(Durability, other.Durability))));
		}

		/// <summary>
		/// Fields are mixed in ID order as hash = hash * 397 XOR fieldHash, with 0 for each unset
		/// field. For example, if only NitroTorqueBonus = 2 and NitroDurationInMillis = 3 are set,
		/// the first step gives 2 and the second gives 794 ^ 3 = 793. Each later unset field
		/// multiplies by 397 and XORs 0. Reordering the steps changes hash values but never
		/// equality.
		/// </summary>
		public override int GetHashCode() {
			int hashcode = 0;
			// unchecked lets the repeated multiply by 397 wrap around on overflow instead of
			// throwing in a build with overflow checking on.
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.nitroTorqueBonus) ? 0 : NitroTorqueBonus.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.nitroDurationInMillis) ? 0 : NitroDurationInMillis.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.tyresFrontMass) ? 0 : TyresFrontMass.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.tyresRearType) ? 0 : TyresRearType.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.tyresRearWidth) ? 0 : TyresRearWidth.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.tyresRearProfile) ? 0 : TyresRearProfile.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.tyresRearDiam) ? 0 : TyresRearDiam.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.tyresRearPressure) ? 0 : TyresRearPressure.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.tyresRearFrictionMultiplier) ? 0 : TyresRearFrictionMultiplier.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.tyresRearMass) ? 0 : TyresRearMass.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.suspFrontStabilizer) ? 0 : SuspFrontStabilizer.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.suspFrontType) ? 0 : SuspFrontType.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.suspFrontSpringLength) ? 0 : SuspFrontSpringLength.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.suspFrontStiffness) ? 0 : SuspFrontStiffness.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.suspFrontSlowBump) ? 0 : SuspFrontSlowBump.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.suspFrontFastBump) ? 0 : SuspFrontFastBump.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.suspFrontSlowRebound) ? 0 : SuspFrontSlowRebound.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.suspFrontFastRebound) ? 0 : SuspFrontFastRebound.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.suspFrontToeIn) ? 0 : SuspFrontToeIn.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.suspFrontCamber) ? 0 : SuspFrontCamber.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.suspFrontCaster) ? 0 : SuspFrontCaster.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.suspFrontAckerman) ? 0 : SuspFrontAckerman.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.suspFrontLock) ? 0 : SuspFrontLock.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.suspFrontAbsorbCoef) ? 0 : SuspFrontAbsorbCoef.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.suspRearStabilizer) ? 0 : SuspRearStabilizer.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.suspRearType) ? 0 : SuspRearType.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.suspRearSpringLength) ? 0 : SuspRearSpringLength.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.suspRearStiffness) ? 0 : SuspRearStiffness.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.suspRearSlowBump) ? 0 : SuspRearSlowBump.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.suspRearFastBump) ? 0 : SuspRearFastBump.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.suspRearSlowRebound) ? 0 : SuspRearSlowRebound.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.suspRearFastRebound) ? 0 : SuspRearFastRebound.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.suspRearToeIn) ? 0 : SuspRearToeIn.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.suspRearCamber) ? 0 : SuspRearCamber.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.suspRearAbsorbCoef) ? 0 : SuspRearAbsorbCoef.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.aeroCx) ? 0 : AeroCx.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.aeroSx) ? 0 : AeroSx.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.frontDownForce) ? 0 : FrontDownForce.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.rearDownForce) ? 0 : RearDownForce.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.mass) ? 0 : Mass.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.calcFrontCenterMassFromWheels) ? 0 : CalcFrontCenterMassFromWheels.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.massFrontPercent) ? 0 : MassFrontPercent.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.calcRightCenterMassFromWheels) ? 0 : CalcRightCenterMassFromWheels.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.massRightPercent) ? 0 : MassRightPercent.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.massUpPercent) ? 0 : MassUpPercent.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.centerX) ? 0 : CenterX.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.centerY) ? 0 : CenterY.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.centerZ) ? 0 : CenterZ.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.length) ? 0 : Length.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.height) ? 0 : Height.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.width) ? 0 : Width.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.finalDrive) ? 0 : FinalDrive.GetHashCode());
				// Lists hash through TCollections.GetHashCode rather than List.GetHashCode, which
				// hashes the reference, keeping hashes in step with Equals.
				hashcode = (hashcode * 397) ^ ((!__isset.gears) ? 0 : TCollections.GetHashCode(Gears));
				hashcode = (hashcode * 397) ^ ((!__isset.gearUpRPM) ? 0 : GearUpRPM.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.gearDownRPM) ? 0 : GearDownRPM.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.gearShiftingDelay) ? 0 : GearShiftingDelay.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.standingStartRpmDown) ? 0 : StandingStartRpmDown.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.standingStartRpmUp) ? 0 : StandingStartRpmUp.GetHashCode());
				// GearType hashes as its underlying int, so an unnamed enum number still hashes
				// consistently.
				hashcode = (hashcode * 397) ^ ((!__isset.gearType) ? 0 : GearType.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.diffLockCoef) ? 0 : DiffLockCoef.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.diffLossCoef) ? 0 : DiffLossCoef.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.transmissionLossCoef) ? 0 : TransmissionLossCoef.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.clutchMaxTorque) ? 0 : ClutchMaxTorque.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.clutchMapCurveSamples) ? 0 : TCollections.GetHashCode(ClutchMapCurveSamples));
				hashcode = (hashcode * 397) ^ ((!__isset.maxTorque) ? 0 : MaxTorque.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.maxTorqueRPM) ? 0 : MaxTorqueRPM.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.revLimiter) ? 0 : RevLimiter.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.brakeTorqueRatio) ? 0 : BrakeTorqueRatio.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.inertiaRatio) ? 0 : InertiaRatio.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.torqueCurveSamples) ? 0 : TCollections.GetHashCode(TorqueCurveSamples));
				hashcode = (hashcode * 397) ^ ((!__isset.cutRpm) ? 0 : CutRpm.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.idleRpm) ? 0 : IdleRpm.GetHashCode());
				// An unset field and a field set to false both add 0, because false hashes to 0,
				// yet Equals tells them apart; unequal objects may share a hash, so this is
				// allowed.
				hashcode = (hashcode * 397) ^ ((!__isset.turboCharged) ? 0 : TurboCharged.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.turboPressure) ? 0 : TurboPressure.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.useTC) ? 0 : UseTC.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.brakesMaxTorque) ? 0 : BrakesMaxTorque.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.brakesFrontPercent) ? 0 : BrakesFrontPercent.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.useAbs) ? 0 : UseAbs.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.tyresFrontDiam) ? 0 : TyresFrontDiam.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.tyresFrontPressure) ? 0 : TyresFrontPressure.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.tyresFrontProfile) ? 0 : TyresFrontProfile.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.tyresFrontType) ? 0 : TyresFrontType.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.tyresFrontWidth) ? 0 : TyresFrontWidth.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.tyresFrontFrictionMultiplier) ? 0 : TyresFrontFrictionMultiplier.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.wheels) ? 0 : TCollections.GetHashCode(Wheels));
				hashcode = (hashcode * 397) ^ ((!__isset.durability) ? 0 : Durability.GetHashCode());
			}
			// Hashes depend on mutable properties, so changing a field after using the object as a
			// dictionary key or set member loses it there.
			return hashcode;
		}

		/// <summary>
		/// Only set fields are printed, under their property names rather than the wire names, so
		/// two unequal instances may print alike if they differ only in unset values.
		/// </summary>
		public override string ToString() {
			var __sb = new TStringBuilder("CarDetails(");
			// The __first flag puts ", " before every printed field except the first, so no
			// separator leads or trails.
			bool __first = true;
			if (__isset.nitroTorqueBonus) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("NitroTorqueBonus: ");
				__sb.Append(NitroTorqueBonus);
			}
			if (__isset.nitroDurationInMillis) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("NitroDurationInMillis: ");
				__sb.Append(NitroDurationInMillis);
			}
			if (__isset.tyresFrontMass) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("TyresFrontMass: ");
				__sb.Append(TyresFrontMass);
			}
			if (__isset.tyresRearType) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("TyresRearType: ");
				__sb.Append(TyresRearType);
			}
			if (__isset.tyresRearWidth) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("TyresRearWidth: ");
				__sb.Append(TyresRearWidth);
			}
			if (__isset.tyresRearProfile) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("TyresRearProfile: ");
				__sb.Append(TyresRearProfile);
			}
			if (__isset.tyresRearDiam) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("TyresRearDiam: ");
				__sb.Append(TyresRearDiam);
			}
			if (__isset.tyresRearPressure) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("TyresRearPressure: ");
				__sb.Append(TyresRearPressure);
			}
			if (__isset.tyresRearFrictionMultiplier) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("TyresRearFrictionMultiplier: ");
				__sb.Append(TyresRearFrictionMultiplier);
			}
			if (__isset.tyresRearMass) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("TyresRearMass: ");
				__sb.Append(TyresRearMass);
			}
			if (__isset.suspFrontStabilizer) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("SuspFrontStabilizer: ");
				__sb.Append(SuspFrontStabilizer);
			}
			if (__isset.suspFrontType) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("SuspFrontType: ");
				__sb.Append(SuspFrontType);
			}
			if (__isset.suspFrontSpringLength) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("SuspFrontSpringLength: ");
				__sb.Append(SuspFrontSpringLength);
			}
			if (__isset.suspFrontStiffness) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("SuspFrontStiffness: ");
				__sb.Append(SuspFrontStiffness);
			}
			if (__isset.suspFrontSlowBump) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("SuspFrontSlowBump: ");
				__sb.Append(SuspFrontSlowBump);
			}
			if (__isset.suspFrontFastBump) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("SuspFrontFastBump: ");
				__sb.Append(SuspFrontFastBump);
			}
			if (__isset.suspFrontSlowRebound) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("SuspFrontSlowRebound: ");
				__sb.Append(SuspFrontSlowRebound);
			}
			if (__isset.suspFrontFastRebound) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("SuspFrontFastRebound: ");
				__sb.Append(SuspFrontFastRebound);
			}
			if (__isset.suspFrontToeIn) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("SuspFrontToeIn: ");
				__sb.Append(SuspFrontToeIn);
			}
			if (__isset.suspFrontCamber) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("SuspFrontCamber: ");
				__sb.Append(SuspFrontCamber);
			}
			if (__isset.suspFrontCaster) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("SuspFrontCaster: ");
				__sb.Append(SuspFrontCaster);
			}
			if (__isset.suspFrontAckerman) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("SuspFrontAckerman: ");
				__sb.Append(SuspFrontAckerman);
			}
			if (__isset.suspFrontLock) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("SuspFrontLock: ");
				__sb.Append(SuspFrontLock);
			}
			if (__isset.suspFrontAbsorbCoef) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("SuspFrontAbsorbCoef: ");
				__sb.Append(SuspFrontAbsorbCoef);
			}
			if (__isset.suspRearStabilizer) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("SuspRearStabilizer: ");
				__sb.Append(SuspRearStabilizer);
			}
			if (__isset.suspRearType) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("SuspRearType: ");
				__sb.Append(SuspRearType);
			}
			if (__isset.suspRearSpringLength) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("SuspRearSpringLength: ");
				__sb.Append(SuspRearSpringLength);
			}
			if (__isset.suspRearStiffness) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("SuspRearStiffness: ");
				__sb.Append(SuspRearStiffness);
			}
			if (__isset.suspRearSlowBump) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("SuspRearSlowBump: ");
				__sb.Append(SuspRearSlowBump);
			}
			if (__isset.suspRearFastBump) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("SuspRearFastBump: ");
				__sb.Append(SuspRearFastBump);
			}
			if (__isset.suspRearSlowRebound) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("SuspRearSlowRebound: ");
				__sb.Append(SuspRearSlowRebound);
			}
			if (__isset.suspRearFastRebound) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("SuspRearFastRebound: ");
				__sb.Append(SuspRearFastRebound);
			}
			if (__isset.suspRearToeIn) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("SuspRearToeIn: ");
				__sb.Append(SuspRearToeIn);
			}
			if (__isset.suspRearCamber) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("SuspRearCamber: ");
				__sb.Append(SuspRearCamber);
			}
			if (__isset.suspRearAbsorbCoef) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("SuspRearAbsorbCoef: ");
				__sb.Append(SuspRearAbsorbCoef);
			}
			if (__isset.aeroCx) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("AeroCx: ");
				__sb.Append(AeroCx);
			}
			if (__isset.aeroSx) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("AeroSx: ");
				__sb.Append(AeroSx);
			}
			if (__isset.frontDownForce) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("FrontDownForce: ");
				__sb.Append(FrontDownForce);
			}
			if (__isset.rearDownForce) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("RearDownForce: ");
				__sb.Append(RearDownForce);
			}
			if (__isset.mass) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Mass: ");
				__sb.Append(Mass);
			}
			if (__isset.calcFrontCenterMassFromWheels) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CalcFrontCenterMassFromWheels: ");
				__sb.Append(CalcFrontCenterMassFromWheels);
			}
			if (__isset.massFrontPercent) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("MassFrontPercent: ");
				__sb.Append(MassFrontPercent);
			}
			if (__isset.calcRightCenterMassFromWheels) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CalcRightCenterMassFromWheels: ");
				__sb.Append(CalcRightCenterMassFromWheels);
			}
			if (__isset.massRightPercent) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("MassRightPercent: ");
				__sb.Append(MassRightPercent);
			}
			if (__isset.massUpPercent) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("MassUpPercent: ");
				__sb.Append(MassUpPercent);
			}
			if (__isset.centerX) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CenterX: ");
				__sb.Append(CenterX);
			}
			if (__isset.centerY) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CenterY: ");
				__sb.Append(CenterY);
			}
			if (__isset.centerZ) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CenterZ: ");
				__sb.Append(CenterZ);
			}
			if (__isset.length) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Length: ");
				__sb.Append(Length);
			}
			if (__isset.height) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Height: ");
				__sb.Append(Height);
			}
			if (__isset.width) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Width: ");
				__sb.Append(Width);
			}
			if (__isset.finalDrive) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("FinalDrive: ");
				__sb.Append(FinalDrive);
			}
			// Like Write, a list is printed only when it is both flagged and non-null.
			if (Gears != null && __isset.gears) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Gears: ");
				__sb.Append(Gears);
			}
			if (__isset.gearUpRPM) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("GearUpRPM: ");
				__sb.Append(GearUpRPM);
			}
			if (__isset.gearDownRPM) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("GearDownRPM: ");
				__sb.Append(GearDownRPM);
			}
			if (__isset.gearShiftingDelay) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("GearShiftingDelay: ");
				__sb.Append(GearShiftingDelay);
			}
			if (__isset.standingStartRpmDown) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("StandingStartRpmDown: ");
				__sb.Append(StandingStartRpmDown);
			}
			if (__isset.standingStartRpmUp) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("StandingStartRpmUp: ");
				__sb.Append(StandingStartRpmUp);
			}
			// GearType prints through the enum's own formatting, so an unnamed number shows as
			// digits.
			if (__isset.gearType) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("GearType: ");
				__sb.Append(GearType);
			}
			if (__isset.diffLockCoef) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("DiffLockCoef: ");
				__sb.Append(DiffLockCoef);
			}
			if (__isset.diffLossCoef) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("DiffLossCoef: ");
				__sb.Append(DiffLossCoef);
			}
			if (__isset.transmissionLossCoef) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("TransmissionLossCoef: ");
				__sb.Append(TransmissionLossCoef);
			}
			if (__isset.clutchMaxTorque) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("ClutchMaxTorque: ");
				__sb.Append(ClutchMaxTorque);
			}
			if (ClutchMapCurveSamples != null && __isset.clutchMapCurveSamples) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("ClutchMapCurveSamples: ");
				__sb.Append(ClutchMapCurveSamples);
			}
			if (__isset.maxTorque) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("MaxTorque: ");
				__sb.Append(MaxTorque);
			}
			if (__isset.maxTorqueRPM) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("MaxTorqueRPM: ");
				__sb.Append(MaxTorqueRPM);
			}
			if (__isset.revLimiter) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("RevLimiter: ");
				__sb.Append(RevLimiter);
			}
			if (__isset.brakeTorqueRatio) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("BrakeTorqueRatio: ");
				__sb.Append(BrakeTorqueRatio);
			}
			if (__isset.inertiaRatio) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("InertiaRatio: ");
				__sb.Append(InertiaRatio);
			}
			if (TorqueCurveSamples != null && __isset.torqueCurveSamples) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("TorqueCurveSamples: ");
				__sb.Append(TorqueCurveSamples);
			}
			if (__isset.cutRpm) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CutRpm: ");
				__sb.Append(CutRpm);
			}
			if (__isset.idleRpm) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("IdleRpm: ");
				__sb.Append(IdleRpm);
			}
			if (__isset.turboCharged) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("TurboCharged: ");
				__sb.Append(TurboCharged);
			}
			if (__isset.turboPressure) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("TurboPressure: ");
				__sb.Append(TurboPressure);
			}
			if (__isset.useTC) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("UseTC: ");
				__sb.Append(UseTC);
			}
			if (__isset.brakesMaxTorque) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("BrakesMaxTorque: ");
				__sb.Append(BrakesMaxTorque);
			}
			if (__isset.brakesFrontPercent) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("BrakesFrontPercent: ");
				__sb.Append(BrakesFrontPercent);
			}
			if (__isset.useAbs) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("UseAbs: ");
				__sb.Append(UseAbs);
			}
			if (__isset.tyresFrontDiam) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("TyresFrontDiam: ");
				__sb.Append(TyresFrontDiam);
			}
			if (__isset.tyresFrontPressure) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("TyresFrontPressure: ");
				__sb.Append(TyresFrontPressure);
			}
			if (__isset.tyresFrontProfile) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("TyresFrontProfile: ");
				__sb.Append(TyresFrontProfile);
			}
			if (__isset.tyresFrontType) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("TyresFrontType: ");
				__sb.Append(TyresFrontType);
			}
			if (__isset.tyresFrontWidth) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("TyresFrontWidth: ");
				__sb.Append(TyresFrontWidth);
			}
			if (__isset.tyresFrontFrictionMultiplier) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("TyresFrontFrictionMultiplier: ");
				__sb.Append(TyresFrontFrictionMultiplier);
			}
			if (Wheels != null && __isset.wheels) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Wheels: ");
				__sb.Append(Wheels);
			}
			if (__isset.durability) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Durability: ");
				__sb.Append(Durability);
			}
			// The closing parenthesis is always appended, so an instance with nothing set prints
			// as CarDetails().
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
