// Stands in for the vehicle-physics SDK's car description (CarX): the data the simulator runs on.
using UnityEngine;
using CarX;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// Units: mass kg, torque N·m, rpm, tyre width mm, profile %, disc diameter inches, delays s.
/// </summary>
public class CarDesc
{
    public class TorqueCurveSample
    {
        public float rpm;
        public float torque;
    }

    public class ClutchMapCurveSample
    {
        public float clutchPedal;
        public float clutchPedalRemap;
    }

    public class WeightDesc
    {
        public float mass;
        public byte upPercent;
        public byte frontPercent;
        public byte rightPercent;
        public bool calcFrontCenterMassFromWheels;
        public bool calcRightCenterMassFromWheels;
        public Bounds bounds;
    }

    public class TransmissionDesc
    {
        public GearType gearType;
        public GearShiftType gearShiftType;
        public byte diffLockCoef;
        public float diffLossCoef = 0.03f;
        public float transmissionLossCoef = 0.1f;
        public float clutchMaxTorque;
        public ClutchMapCurveSample[] clutchMapCurveSamples = new ClutchMapCurveSample[0];
    }

    public class GearBoxDesc
    {
        public float finalDrive;
        public float gearR;
        public float gearUpRPM;
        public float gearDownRPM;
        public float gearShiftingDelay;
        public float standingStartRPMUp;
        public float standingStartRPMDown;
        public float[] gears = new float[0];
    }

    public class EngineDesc
    {
        public float maxTorque;
        public float maxTorqueRPM;
        public float brakeTorqueRatio;
        public float inertiaRatio;
        public float revLimiter;
        public float idleRPM;
        public float cutRPM;
        public bool turboCharged;
        public float turboPressure;
        public bool useTC;
        public TorqueCurveSample[] torqueCurveSamples = new TorqueCurveSample[0];
    }

    public class BrakesDesc
    {
        public float maxTorque;
        public byte frontPercent;
        public bool useABS;
    }

    public class TyreDesc
    {
        public TyreType tyreType;
        public float width;
        public float profile;
        public float discDiam;
        public float pressure;
        public float frictionMultiplier;
        public float mass;
    }

    public class SuspensionDesc
    {
        public float stabilizer;
        public SuspensionType suspType;
        public float springLength;
        public float stiffness;
        public float slowBump;
        public float fastBump;
        public float slowRebound;
        public float fastRebound;
        public float toeIn;
        public float camber;
        public float caster;
        public float ackerman;
        public float frontLock;
        public float absorbCoef;
    }

    public class AeroDesc
    {
        public float cx;
        public float sx;
        public float frontDownforce;
        public float rearDownforce;
    }

    public WeightDesc weight = new WeightDesc();
    public TransmissionDesc transmission = new TransmissionDesc();
    public GearBoxDesc gearBox = new GearBoxDesc();
    public EngineDesc engine = new EngineDesc();
    public BrakesDesc brakes = new BrakesDesc();
    public TyreDesc frontTyre = new TyreDesc();
    public TyreDesc rearTyre = new TyreDesc();
    public SuspensionDesc frontSuspension = new SuspensionDesc();
    public SuspensionDesc rearSuspension = new SuspensionDesc();
    public AeroDesc aero = new AeroDesc();
}
