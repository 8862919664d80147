// Stands in for the vehicle-physics SDK's car simulation (CarX.CARXCar): a straight-line model of engine, clutch, gearbox, tyres and drag, with steering and the rear's slide.
using System;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

namespace CarX
{
    /// <summary>
    /// Everything comes from the CarDesc: the torque curve (boosted by a turbo's spool), gear ratios and final drive,
    /// clutch capacity, mass and its front share, tyre size and grip, drag and downforce. Each Simulator tick moves
    /// the car along its forward axis; the engine stand-in steps no bodies, so the car moves its own body.
    /// Steering turns the car as far as the front tyres' grip lets it; the direction of travel follows the heading
    /// as far as the rear tyres' grip lets it, so a pulled handbrake or full power on a rear-driven car lets the
    /// rear slide out, and the car travels at an angle to its heading (a drift) until the grip brings it back.
    /// </summary>
    public class CARXCar : MonoBehaviour
    {
        const float G = 9.81f, AirDensity = 1.225f, RadToRpm = 60f / (2f * Mathf.PI);

        CarDesc desc;
        IRayTracer rayTracer;
        readonly Transform[] wheels = new Transform[4];
        float[] curveRpm = new float[0], curveTorque = new float[0];
        float surfaceFriction = 1f, surfaceRollResistance = 1f, wheelBase;

        float slideAngle, speed, rpm, acceleration, shiftTimer, turboPressureNow, blowOff, tractionControl = 1f, lastThrottle, load;
        int gear, pendingGear;
        bool locked, launched, limiterCut, stalled, manual;

        public Transform FrontLeftWheel { get; set; }
        public Transform FrontRightWheel { get; set; }
        public Transform RearLeftWheel { get; set; }
        public Transform RearRightWheel { get; set; }

        public bool PositionIntegration { get; set; }
        public bool Active { get; set; }
        public bool AutoClutch { get; set; }
        public bool Ignition { get; set; } = true;
        public double Accelerate { get; set; }
        /// <summary>Clutch pedal: 1 pressed (disengaged), 0 released.</summary>
        public float Clutch { get; set; }
        public float Brake { get; set; }
        /// <summary>Handbrake: 1 pulled (the rear wheels locked), 0 released.</summary>
        public float Handbrake { get; set; }
        /// <summary>Steering input, -1 full left .. 1 full right.</summary>
        public float Steer { get; set; }
        public float StandingStartRpmDown { get; set; }
        public float StandingStartRpmUp { get; set; }

        public Rigidbody GetRigidbody => GetComponent<Rigidbody>();
        public float Rpm => rpm;
        public float SpeedKmh => speed * 3.6f;
        public float SpeedMph => speed * 2.236936f;
        public float Load => load;
        public int NumGears => desc?.gearBox.gears.Length ?? 0;
        public bool IsEngineWorks => Ignition && !stalled;
        public bool EngineTurboCharged => desc != null && desc.engine.turboCharged;
        public float EngineRevLimiter => RevLimiter;

        public int Gear
        {
            get => gear;
            set
            {
                gear = Mathf.Clamp(value, -1, NumGears); shiftTimer = 0f; locked = false; manual = gear > 0;
                // A shift on the move ends the launch: the clutch bites fully in the new gear.
                if (manual && Mathf.Abs(speed) > 0.5f)
                    launched = true;
            }
        }

        public CarDesc GetCarDesc() => desc;

        public void SetRayTracer(IRayTracer tracer) => rayTracer = tracer;

        public void SetCarDesc(CarDesc carDesc)
        {
            desc = carDesc;
            rpm = IdleRpm;
            StandingStartRpmDown = desc.gearBox.standingStartRPMDown > 0f ? desc.gearBox.standingStartRPMDown : IdleRpm + 1500f;
            StandingStartRpmUp = desc.gearBox.standingStartRPMUp > 0f ? desc.gearBox.standingStartRPMUp : StandingStartRpmDown + 400f;
            Simulator.Instance.Add(this);
        }

        /// <summary>Takes the description's torque curve, sorted by rpm; with no samples, one shaped from maxTorque at maxTorqueRPM.</summary>
        public void SetEngineTorqueCurveFinalize()
        {
            var samples = desc.engine.torqueCurveSamples;
            if (samples != null && samples.Length > 0)
            {
                var sorted = (CarDesc.TorqueCurveSample[])samples.Clone();
                Array.Sort(sorted, (a, b) => a.rpm.CompareTo(b.rpm));
                curveRpm = Array.ConvertAll(sorted, s => s.rpm);
                curveTorque = Array.ConvertAll(sorted, s => s.torque);
            }
            else
            {
                var peak = desc.engine.maxTorqueRPM > 0f ? desc.engine.maxTorqueRPM : RevLimiter * 0.6f;
                curveRpm = new[] { 0f, IdleRpm, peak, RevLimiter };
                curveTorque = new[] { 0.5f * MaxTorque, 0.6f * MaxTorque, MaxTorque, 0.75f * MaxTorque };
            }
        }

        public void SetSurfaceMaterial(float frictionMultiplier, float wheelRollResistance)
        {
            surfaceFriction = frictionMultiplier;
            surfaceRollResistance = wheelRollResistance;
        }

        public void SetWheel(WheelIndex index, Transform wheel) => wheels[(int)index] = wheel;

        public WheelAccessor GetWheel(WheelIndex index) => wheels[(int)index] != null ? wheels[(int)index].GetComponent<WheelAccessor>() : null;

        /// <summary>Measures the wheelbase from the wheel locators, for the weight moved to the rear when accelerating.</summary>
        public void UpdateWheels()
        {
            var front = wheels[(int)WheelIndex.frontLeft];
            var rear = wheels[(int)WheelIndex.rearLeft];
            if (front != null && rear != null)
                wheelBase = Mathf.Abs(transform.InverseTransformPoint(front.position).z - transform.InverseTransformPoint(rear.position).z);
        }

        public void CopyFromRigidbody()
        {
            var body = GetRigidbody;
            if (body != null)
                speed = Vector3.Dot(body.velocity, transform.forward);
            if (Mathf.Abs(speed) < 0.1f)
                slideAngle = 0f;
        }

        public void CopyToRigidbody()
        {
            var body = GetRigidbody;
            if (body != null)
                body.velocity = TravelDirection * speed;
        }

        /// <summary>Where the car travels: its heading turned by the rear's slide.</summary>
        Vector3 TravelDirection => Quaternion.AngleAxis(slideAngle, Vector3.up) * transform.forward;

        /// <summary>Front wheel yaw as a share of the steering lock, -1..1.</summary>
        public float GetSteer()
        {
            if (Steer != 0f)
                return Mathf.Clamp(Steer, -1f, 1f);
            var wheel = wheels[(int)WheelIndex.frontLeft];
            if (wheel == null || desc == null)
                return 0f;
            var yaw = Mathf.DeltaAngle(0f, wheel.localEulerAngles.y);
            var lockAngle = desc.frontSuspension.frontLock > 0f ? desc.frontSuspension.frontLock : 30f;
            return Mathf.Clamp(yaw / lockAngle, -1f, 1f);
        }

        public void GetEngineTurboParams(out float maxPressure, out float curPressure, out float blowOffPressure)
        {
            maxPressure = desc != null ? desc.engine.turboPressure : 0f;
            curPressure = turboPressureNow;
            blowOffPressure = blowOff;
        }

        void OnDestroy() => Simulator.Instance.Remove(this);

        float Mass => desc.weight.mass > 0f ? desc.weight.mass : 1300f;
        float MaxTorque => desc.engine.maxTorque > 0f ? desc.engine.maxTorque : (curveTorque.Length > 0 ? Mathf.Max(curveTorque) : 200f);
        float RevLimiter => desc == null ? 0f : desc.engine.revLimiter > 0f ? desc.engine.revLimiter : 7000f;
        float IdleRpm => desc.engine.idleRPM > 0f ? desc.engine.idleRPM : 900f;
        float EngineInertia => 0.15f * (desc.engine.inertiaRatio > 0f ? desc.engine.inertiaRatio : 1f);
        bool FrontDriven => desc.transmission.gearType != GearType.GEAR_RWD;
        bool RearDriven => desc.transmission.gearType != GearType.GEAR_FWD;

        static float WheelRadius(CarDesc.TyreDesc tyre)
        {
            // Rim radius (inches) plus sidewall (width mm times profile %).
            var r = tyre.discDiam * 0.0127f + tyre.width * 0.001f * tyre.profile * 0.01f;
            return r > 0.1f ? r : 0.32f;
        }

        static float TyreGrip(CarDesc.TyreDesc tyre)
        {
            var grip = tyre.tyreType == TyreType.R888 ? 1.25f : tyre.tyreType == TyreType.TrackDay ? 1.15f : tyre.tyreType == TyreType.Drift ? 0.9f : 1f;
            return grip * (tyre.frictionMultiplier > 0f ? tyre.frictionMultiplier : 1f);
        }

        float CurveTorque(float atRpm)
        {
            if (curveRpm.Length == 0)
                return 0f;
            if (atRpm <= curveRpm[0])
                return curveTorque[0];
            for (var i = 1; i < curveRpm.Length; i++)
                if (atRpm <= curveRpm[i])
                    return Mathf.Lerp(curveTorque[i - 1], curveTorque[i], (atRpm - curveRpm[i - 1]) / Mathf.Max(curveRpm[i] - curveRpm[i - 1], 1f));
            return curveTorque[curveTorque.Length - 1];
        }

        float Ratio(int g)
        {
            var finalDrive = desc.gearBox.finalDrive > 0f ? desc.gearBox.finalDrive : 1f;
            if (g > 0 && g <= NumGears)
                return desc.gearBox.gears[g - 1] * finalDrive;
            return g < 0 ? -(desc.gearBox.gearR > 0f ? desc.gearBox.gearR : 3f) * finalDrive : 0f;
        }

        float ClutchEngagement(float ratio)
        {
            if (ratio == 0f || shiftTimer > 0f)
                return 0f;
            if (AutoClutch)
            {
                // Launch: slip the clutch so the engine holds between the standing-start limits until the wheels catch up.
                if (launched)
                    return 1f;
                var window = Mathf.Max(StandingStartRpmUp - StandingStartRpmDown, 100f);
                return Mathf.Clamp01((rpm - StandingStartRpmDown) / window);
            }
            return 1f - ClutchMap(Mathf.Clamp01(Clutch));
        }

        float ClutchMap(float pedal)
        {
            var map = desc.transmission.clutchMapCurveSamples;
            if (map == null || map.Length == 0)
                return pedal;
            if (pedal <= map[0].clutchPedal)
                return map[0].clutchPedalRemap;
            for (var i = 1; i < map.Length; i++)
                if (pedal <= map[i].clutchPedal)
                    return Mathf.Lerp(map[i - 1].clutchPedalRemap, map[i].clutchPedalRemap, (pedal - map[i - 1].clutchPedal) / Mathf.Max(map[i].clutchPedal - map[i - 1].clutchPedal, 1e-4f));
            return map[map.Length - 1].clutchPedalRemap;
        }

        void Shift()
        {
            if (shiftTimer > 0f)
            {
                shiftTimer -= Time.fixedDeltaTime;
                if (shiftTimer <= 0f)
                    gear = pendingGear;
                return;
            }
            // A gear the game put in (a driver's lever) holds until the game changes it; back in neutral
            // the automatic gearbox takes over again.
            if (manual || !AutoClutch || desc.transmission.gearShiftType != GearShiftType.Auto || NumGears == 0)
                return;
            if (gear == 0 && Accelerate > 0.0)
                gear = 1;
            var up = desc.gearBox.gearUpRPM > 0f ? desc.gearBox.gearUpRPM : RevLimiter * 0.97f;
            if (gear >= 1 && gear < NumGears && locked && rpm >= up)
            {
                pendingGear = gear + 1;
                locked = false;
                shiftTimer = desc.gearBox.gearShiftingDelay;
                if (shiftTimer <= 0f)
                    gear = pendingGear;
            }
            else if (gear > 1 && rpm < desc.gearBox.gearDownRPM && rpm * Ratio(gear - 1) / Ratio(gear) < up - 300f)
            {
                gear--;
                locked = false;
            }
        }

        /// <summary>
        /// The front tyres turn the heading (a bicycle model, as far as their grip allows at this speed); the rear
        /// tyres turn the direction of travel towards the heading as far as theirs allow. A pulled handbrake leaves
        /// the rear a quarter of its grip, full power on a rear-driven car with the wheel turned two thirds; a
        /// sliding car scrubs speed.
        /// </summary>
        void Turn(float dt, float grip, float throttle, float wheelBase)
        {
            var moving = Mathf.Max(Mathf.Abs(speed), 1f);
            var lockAngle = desc.frontSuspension.frontLock > 0f ? desc.frontSuspension.frontLock : 30f;
            var steer = Mathf.Clamp(Steer, -1f, 1f);
            var yawRate = speed / wheelBase * Mathf.Tan(steer * lockAngle * Mathf.Deg2Rad);
            var frontLimit = grip * G / moving;
            yawRate = Mathf.Clamp(yawRate, -frontLimit, frontLimit) * Mathf.Rad2Deg * dt;
            var rearGrip = Handbrake > 0.1f ? 0.25f : RearDriven && throttle > 0.8f && Mathf.Abs(steer) > 0.5f ? 0.66f : 1f;
            var rearLimit = grip * rearGrip * G / moving * Mathf.Rad2Deg * dt;
            transform.Rotate(new Vector3(0f, yawRate, 0f), Space.World);
            slideAngle = Mathf.MoveTowards(slideAngle - yawRate, 0f, rearLimit);
            slideAngle = Mathf.Clamp(slideAngle, -80f, 80f);
            speed = Mathf.MoveTowards(speed, 0f, Mathf.Abs(Mathf.Sin(slideAngle * Mathf.Deg2Rad)) * grip * G * 0.2f * dt);
        }

        internal void Tick(float dt)
        {
            if (desc == null || this == null)
                return;
            Shift();

            // Throttle is lifted while a gear change is under way.
            var throttle = IsEngineWorks && Active && shiftTimer <= 0f ? Mathf.Clamp01((float)Accelerate) : 0f;
            var mass = Mass;
            var drivenTyre = RearDriven ? desc.rearTyre : desc.frontTyre;
            var radius = WheelRadius(drivenTyre);
            var ratio = Ratio(gear);
            var efficiency = (1f - desc.transmission.transmissionLossCoef) * (1f - desc.transmission.diffLossCoef);
            var forcePerTorque = ratio * efficiency / radius;
            var inertia = EngineInertia;
            var revLimiter = RevLimiter;

            // Engine: torque curve times throttle, turbo spool, traction control, rev limiter; friction and idle hold.
            if (rpm >= revLimiter) limiterCut = true;
            else if (rpm < revLimiter - 150f) limiterCut = false;
            var turbo = desc.engine.turboCharged;
            var turboMax = desc.engine.turboPressure;
            var spoolRpm = desc.engine.maxTorqueRPM > 0f ? desc.engine.maxTorqueRPM : revLimiter * 0.6f;
            turboPressureNow = turbo ? Mathf.Lerp(turboPressureNow, turboMax * throttle * Mathf.Clamp01(rpm / spoolRpm), Mathf.Min(1f, dt / 0.6f)) : 0f;
            if (turbo && lastThrottle > 0.5f && throttle < 0.1f && turboPressureNow > 0.3f * turboMax)
                blowOff = turboPressureNow;
            blowOff = Mathf.Max(0f, blowOff - dt * 2f * turboMax);
            lastThrottle = throttle;
            var boost = turbo && turboMax > 0f ? 0.7f + 0.3f * turboPressureNow / turboMax : 1f;
            var curve = CurveTorque(rpm) * boost;
            var engineTorque = limiterCut ? 0f : curve * throttle * tractionControl;
            load = curve > 0f ? engineTorque / curve : 0f;
            var friction = rpm > 0f ? (desc.engine.brakeTorqueRatio > 0f ? desc.engine.brakeTorqueRatio : 0.1f) * MaxTorque * (0.2f + 0.8f * Mathf.Clamp01(rpm / revLimiter)) : 0f;
            if (IsEngineWorks && rpm < IdleRpm)
                engineTorque = Mathf.Max(engineTorque, friction + inertia * (IdleRpm - rpm) / RadToRpm / dt * 0.5f);
            var netTorque = engineTorque - friction;

            // Tyres: grip times the load on the driven wheels, moved rearwards by acceleration, plus downforce.
            var frontShare = desc.weight.frontPercent > 0 ? desc.weight.frontPercent / 100f : 0.55f;
            var length = wheelBase > 0.5f ? wheelBase : (desc.weight.bounds.size.z > 1f ? desc.weight.bounds.size.z * 0.6f : 2.6f);
            var height = desc.weight.bounds.size.y > 0.5f ? desc.weight.bounds.size.y * 0.4f : 0.5f;
            var transfer = mass * acceleration * height / length;
            var airflow = speed * speed / (27.78f * 27.78f);
            var frontLoad = mass * G * frontShare - transfer + desc.aero.frontDownforce * airflow;
            var rearLoad = mass * G * (1f - frontShare) + transfer + desc.aero.rearDownforce * airflow;
            var drivenLoad = Mathf.Max(0f, (FrontDriven ? frontLoad : 0f) + (RearDriven ? rearLoad : 0f));
            var grip = TyreGrip(drivenTyre) * surfaceFriction;
            var tractionTorque = forcePerTorque != 0f ? grip * drivenLoad / Mathf.Abs(forcePerTorque) : 0f;

            var engagement = ClutchEngagement(ratio);
            var clutchTorque = engagement * (desc.transmission.clutchMaxTorque > 0f ? desc.transmission.clutchMaxTorque : MaxTorque * 2f);
            var coupledRpm = speed / radius * ratio * RadToRpm;
            if (locked && (engagement <= 0f || Mathf.Abs(netTorque) > Mathf.Min(clutchTorque, tractionTorque)))
                locked = false;

            float drive, effectiveMass, wheelSlip = 0f, slipBefore = rpm - coupledRpm;
            if (locked)
            {
                drive = netTorque * forcePerTorque;
                effectiveMass = mass + inertia * (ratio / radius) * (ratio / radius);
            }
            else
            {
                var transmitted = engagement > 0f ? Mathf.Sign(rpm - coupledRpm) * Mathf.Min(clutchTorque, tractionTorque) : 0f;
                drive = transmitted * forcePerTorque;
                effectiveMass = mass;
                rpm += (netTorque - transmitted) / inertia * RadToRpm * dt;
                if (engagement > 0f && tractionTorque < clutchTorque && rpm > coupledRpm)
                    wheelSlip = Mathf.Clamp01((rpm - coupledRpm) / Mathf.Max(coupledRpm, 500f));
            }

            // Resistances: air drag, rolling resistance and brakes slow the car but never push it backwards.
            var drag = 0.5f * AirDensity * (desc.aero.cx > 0f ? desc.aero.cx : 0.32f) * (desc.aero.sx > 0f ? desc.aero.sx : 2f) * speed * Mathf.Abs(speed);
            var roll = 0.012f * surfaceRollResistance * mass * G;
            var brakeForce = Mathf.Max(Brake, Handbrake * 0.5f) * Mathf.Min(desc.brakes.maxTorque > 0f ? desc.brakes.maxTorque * 4f / WheelRadius(desc.frontTyre) : mass * G, grip * mass * G);
            var previous = speed;
            var free = speed + (drive - drag) / effectiveMass * dt;
            var stop = (roll + brakeForce) / effectiveMass * dt;
            speed = Mathf.Abs(free) <= stop ? 0f : free - Mathf.Sign(free) * stop;
            acceleration = (speed - previous) / dt;

            var newCoupled = speed / radius * ratio * RadToRpm;
            if (locked)
                rpm = newCoupled;
            else if (engagement > 0f && (Mathf.Sign(rpm - newCoupled) != Mathf.Sign(slipBefore) || Mathf.Abs(rpm - newCoupled) < 30f))
            {
                // The slip has closed: clutch and tyres grip again.
                rpm = newCoupled;
                locked = true;
            }
            if (locked)
                launched = true;
            if (speed < 0.5f && throttle <= 0f)
                launched = false;
            if (rpm < 0f)
                rpm = 0f;
            // A clutch let in by the driver, or a gear the driver put in too high for the speed, lugs the
            // engine below its idle until it stalls; the automatic clutch and gearbox never let it.
            if (locked && (!AutoClutch || manual) && IsEngineWorks && rpm < IdleRpm * 0.4f)
                stalled = true;

            tractionControl = desc.engine.useTC && wheelSlip > 0.1f ? Mathf.Max(0.3f, tractionControl - dt * 4f) : Mathf.Min(1f, tractionControl + dt * 2f);
            for (var i = 0; i < wheels.Length; i++)
            {
                var accessor = GetWheel((WheelIndex)i);
                if (accessor != null)
                    accessor.slip = (i < 2 ? FrontDriven : RearDriven) ? wheelSlip : 0f;
            }

            Turn(dt, grip, throttle, length);
            transform.position += TravelDirection * (speed * dt);
            CopyToRigidbody();
        }
    }
}
