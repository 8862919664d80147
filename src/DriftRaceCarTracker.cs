/*
 * Samples the car once per tracking tick and writes its position, angles, velocities, wheel
 * contact, flight, drift and collision state into a DriftRaceTrackingPoint, while also detecting
 * crashes. Unity collision callbacks run between ticks and only set flags, counters and crash
 * candidates, which TrackingTick then reads and clears. Each tick replaces the tracking point
 * being written and runs its steps in a fixed order, because later steps read values that earlier
 * steps set. A crash fires when an overturn or stuck condition holds on slow, barely rotating road
 * contacts until its accumulated tick time reaches 2000.
 */
using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using Vector3d = DriftRaceValidation.Vector3d;
using Mathd = DriftRaceValidation.Mathd;

public class DriftRaceCarTracker
{
    private readonly DriftRaceConfig config;
    private readonly int roadLayerIndex;

    /// <summary>
    /// Replaced on every tick, and every tracking step writes its results into whichever point is
    /// current.
    /// </summary>
    private DriftRaceTrackingPoint trackingPoint;

    public Vector3d CarPosition { get; protected set; }
    public Vector3d CarEulerAngles { get; protected set; }
    public Vector3d CarRearRightWheelPosition { get; protected set; }
    public int CarWheelsCountAboveRoad { get; protected set; }
    public Vector3d CarVelocity { get; protected set; }
    public double CarSpeed { get; protected set; }
    public Vector3d CarAngularVelocity { get; protected set; }
    public bool CarIsHit { get; protected set; }
    public bool CarIsFlying { get; protected set; }
    public bool CarIsDrifting { get; protected set; }
    public double CarDriftAngle { get; protected set; }
    public bool CarIsCrashed { get; private set; }

    private readonly CarDriftRace car;

    /// <summary>
    /// Set by the collision callbacks between ticks, then reported and cleared by
    /// TrackingCarCollisions.
    /// </summary>
    protected bool CarWasRoadCollision { get; set; }
    protected bool CarWasNotRoadCollision { get; set; }
    protected bool CarWasHitCollision { get; set; }

    /// <summary>
    /// Enter increments these and exit decrements them, so they count contacts that are still open
    /// rather than total events.
    /// </summary>
    private int carRoadCollisionsCount;
    private int carNotRoadCollisionsCount;

    private readonly double carCrashSpeed;
    private readonly double carCrashSqrAngularSpeed;
    private CarCrashType carCrashType;
    private int carCrashTime;
    /// <summary>
    /// Instance ids of road objects the car is resting on while slow and barely rotating, which
    /// makes them crash candidates.
    /// </summary>
    private readonly System.Collections.Generic.HashSet<int> carCrashRoadIds;
    private int carCrashGearTime;
    private int carCrashReverseGearTime;

    public DriftRaceCarTracker(DriftRaceConfig config,
                               CarDriftRace car,
                               DriftRaceTrackingPoint trackingPoint)
    {
        this.config = config;
        this.roadLayerIndex = LayerMask.NameToLayer(DriftRaceScene.ROAD_LAYER_NAME);

        this.trackingPoint = trackingPoint;

        this.car = car;

        CarWasRoadCollision = false;
        CarWasNotRoadCollision = false;
        CarWasHitCollision = false;

        carRoadCollisionsCount = 0;
        carNotRoadCollisionsCount = 0;

        // Restart zeroes the derived values, and RefreshCarTransform seeds position and angles so
        // the first tick has a real previous sample to difference against.
        Restart();

        RefreshCarTransform();

        // The smallest of 1 and the three speed thresholds, so with thresholds 5, 3 and 8 the
        // result is 1, and with 0.5 among them it is 0.5.
        carCrashSpeed = DriftRaceValidation.Mathd.Min(1,
                                                      config.HitBonusMinCarSpeed,
                                                      config.ProximityBonusMinCarSpeed,
                                                      config.DriftMinCarSpeed);
        // Capped at 3 and then squared so it can be compared with sqrMagnitude without a square
        // root, so a config value of 2 gives 4.
        carCrashSqrAngularSpeed = System.Math.Min(3, config.TurnBonusMinCarAngularSpeed);
        carCrashSqrAngularSpeed *= carCrashSqrAngularSpeed;
        carCrashType = CarCrashType.None;
        carCrashTime = 0;
        carCrashRoadIds = new System.Collections.Generic.HashSet<int>();
        carCrashGearTime = 0;
        carCrashReverseGearTime = 0;
        CarIsCrashed = false;
    }

    /// <summary>
    /// Returns true for road contacts and barrel hits and false for other non-road contacts.
    /// </summary>
    public bool HandleCarCollisionEnter(Collision collision)
    {
        if (collision.gameObject.layer == roadLayerIndex)
        {
            CarWasRoadCollision = true;
            carRoadCollisionsCount ++;
            return true;
        }
        else
        {
            CarWasNotRoadCollision = true;
            carNotRoadCollisionsCount ++;
            if (collision.transform.CompareTag (DriftRaceScene.BARREL_TAG))
            {
                CarWasHitCollision = true;
                return true;
            }
        }
        return false;
    }

    public void HandleCarCollisionStay (Collision collision)
    {
        if (collision.gameObject.layer == roadLayerIndex)
        {
            // One stay message from a faster or spinning car clears every candidate, not just this
            // object.
            if (CarSpeed < carCrashSpeed && CarAngularVelocity.sqrMagnitude < carCrashSqrAngularSpeed)
            {
                carCrashRoadIds.Add(collision.gameObject.GetInstanceID());
            }
            else
            {
                carCrashRoadIds.Clear();
            }
        }
    }

    public void HandleCarCollisionExit (Collision collision)
    {
        if (collision.gameObject.layer == roadLayerIndex)
        {
            // Paired with the increment in HandleCarCollisionEnter.
            carRoadCollisionsCount --;
            if (carCrashRoadIds.Count > 0)
            {
                carCrashRoadIds.Remove(collision.gameObject.GetInstanceID());
            }
        }
        else
        {
            carNotRoadCollisionsCount --;
        }
    }

    public virtual void TrackingTick(DriftRaceTrackingPoint trackingPoint)
    {
        this.trackingPoint = trackingPoint;

        // These are captured before TrackingCarTransform overwrites them, because the velocity,
        // angular velocity and drift steps difference against them.
        Vector3d prevCarPosition = CarPosition;
        Vector3d prevCarEulerAngles = CarEulerAngles;
        Vector3d prevCarRearRightWheelPosition = CarRearRightWheelPosition;

        // Order matters: flight reads CarSpeed and the wheel count, drift reads CarIsFlying, and
        // flight must run before TrackingCarCollisions clears CarWasRoadCollision.
        TrackingCarTransform();
        TrackingCarVelocity(prevCarPosition);
        TrackingCarAngularVelocity(prevCarEulerAngles);
        TrackingCarWheelsCountAboveRoad();
        TrackingCarFlight();
        TrackingCarDrift(prevCarPosition, prevCarRearRightWheelPosition);
        TrackingCarCollisions();
        TrackingCarCrash();
    }

    /// <summary>
    /// Leaves the transform, the collision counters and the crash timers untouched.
    /// </summary>
    public void Restart()
    {
        CarWheelsCountAboveRoad = 0;
        CarVelocity = Vector3d.zero;
        CarSpeed = 0;
        CarAngularVelocity = Vector3d.zero;
        CarIsFlying = false;
        CarIsDrifting = false;
        CarDriftAngle = 0;
        CarIsHit = false;
    }

    protected virtual void TrackingCarTransform()
    {
        RefreshCarTransform();
    }

    protected virtual void TrackingCarVelocity(Vector3d prevCarPosition)
    {
        // Finite difference over one tick, so moving 0.5 units in a 0.02 s tick gives a speed of
        // 25.
        CarVelocity = (CarPosition - prevCarPosition) / network_driftConstants.TRACKING_TICK_DELTA_TIME_SECS;
        CarSpeed = CarVelocity.magnitude;
        trackingPoint.CarSpeed = CarSpeed;
    }

    protected virtual void TrackingCarAngularVelocity(Vector3d prevCarEulerAngles)
    {
        // Per-axis angle change since the last tick, divided by the tick time.
        Vector3d angularOffset = new Vector3d(Mathd.DeltaAngle(prevCarEulerAngles.x, CarEulerAngles.x),
                                              Mathd.DeltaAngle(prevCarEulerAngles.y, CarEulerAngles.y),
                                              Mathd.DeltaAngle(prevCarEulerAngles.z, CarEulerAngles.z));
        CarAngularVelocity = angularOffset / network_driftConstants.TRACKING_TICK_DELTA_TIME_SECS;
        trackingPoint.CarAngularSpeed = CarAngularVelocity.magnitude;
    }

    protected virtual void TrackingCarWheelsCountAboveRoad()
    {
        CarWheelsCountAboveRoad = 0;
        for (int i = 0; i < network_driftConstants.CAR_WHEELS_COUNT; i ++)
        {
            if (car.CheckWheelAboveRoad(i))
            {
                CarWheelsCountAboveRoad ++;

                // Each wheel that reports above road also adds its own tracking type, chosen by
                // its index.
                switch ((CarX.WheelIndex)i)
                {
                    case CarX.WheelIndex.FrontLeft:
                        trackingPoint.AddTrackingType(DriftRaceTrackingType.CarFrontLeftWheelAboveRoad);
                        break;
                    case CarX.WheelIndex.FrontRight:
                        trackingPoint.AddTrackingType(DriftRaceTrackingType.CarFrontRightWheelAboveRoad);
                        break;
                    case CarX.WheelIndex.RearLeft:
                        trackingPoint.AddTrackingType(DriftRaceTrackingType.CarRearLeftWheelAboveRoad);
                        break;
                    case CarX.WheelIndex.RearRight:
                        trackingPoint.AddTrackingType(DriftRaceTrackingType.CarRearRightWheelAboveRoad);
                        break;
                }
            }
        }

        trackingPoint.CarWheelsCountAboveRoad = CarWheelsCountAboveRoad;
    }

    protected virtual void TrackingCarFlight()
    {
        // Requires no road collision since the previous tick, every wheel reporting above road,
        // and at least the minimum flying speed.
        CarIsFlying = !CarWasRoadCollision
                      && CarWheelsCountAboveRoad >= network_driftConstants.CAR_WHEELS_COUNT
                      && CarSpeed >= network_driftConstants.CAR_FLYING_MIN_SPEED;
        trackingPoint.CarIsFlying = CarIsFlying;
    }

    protected virtual void TrackingCarDrift(Vector3d prevCarPosition, Vector3d prevCarRearRightWheelPosition)
    {
        // There is no drift while flying or while every wheel reports above road.
        if (CarIsFlying
            || CarWheelsCountAboveRoad >= network_driftConstants.CAR_WHEELS_COUNT)
        {
            CarIsDrifting = false;
            CarDriftAngle = 0;
        }
        else
        {
            // Within this yaw range the car faces backward, so moving in its facing direction
            // means z decreases rather than increases.
            bool carInRotateBackwardZone = CarEulerAngles.y >= network_driftConstants.CAR_DRIFT_ROTATION_BACKWARD_MIN_ANGLE
                                           && CarEulerAngles.y <= network_driftConstants.CAR_DRIFT_ROTATION_BACKWARD_MAX_ANGLE;
            bool carAccelerated = (!carInRotateBackwardZone && CarPosition.z >= prevCarPosition.z)
                                  || (carInRotateBackwardZone && CarPosition.z <= prevCarPosition.z);

            // When the car is not moving the way it faces, the wheel offset is reversed so the
            // angle below stays comparable to the yaw.
            Vector3d wheelMoveOffset = carAccelerated
                                       ? CarRearRightWheelPosition - prevCarRearRightWheelPosition
                                       : prevCarRearRightWheelPosition - CarRearRightWheelPosition;
            Vector3d wheelMoveVelocity = wheelMoveOffset / network_driftConstants.TRACKING_TICK_DELTA_TIME_SECS;
            // Turns the wheel's xz motion into a heading in degrees: atan2 gives radians, which
            // are converted, negated, shifted by the offset and normalized to 0–360. Motion along
            // +x, for example, gives atan2 = 0 and so a heading equal to the offset.
            double wheelMoveAngle = Mathd.NormalizeAngle360(-System.Math.Atan2(wheelMoveVelocity.z, wheelMoveVelocity.x) * (180d / System.Math.PI) + network_driftConstants.CAR_DRIFT_WHEEL_ANGLE_OFFSET);
            double driftDirection = Mathd.DeltaAngle(CarEulerAngles.y, wheelMoveAngle);
            // Both the angle and the speed thresholds must pass, and the angle stays signed to
            // show which way the car slides.
            CarIsDrifting = System.Math.Abs(driftDirection) >= config.DriftMinCarWheelAngle && CarSpeed >= config.DriftMinCarSpeed;
            CarDriftAngle = CarIsDrifting ? driftDirection : 0;
        }

        trackingPoint.CarIsDrifting = CarIsDrifting;
        trackingPoint.CarDriftAngle = CarDriftAngle;
    }

    protected virtual void TrackingCarCollisions()
    {
        if (CarWasRoadCollision)
        {
            trackingPoint.AddTrackingType(DriftRaceTrackingType.CarWasRoadCollision);
            CarWasRoadCollision = false;
        }

        if (CarWasNotRoadCollision)
        {
            trackingPoint.AddTrackingType(DriftRaceTrackingType.CarWasNotRoadCollision);
            CarWasNotRoadCollision = false;
        }

        // True only when a barrel was hit since the previous tick, because the flag is cleared
        // once it is reported.
        CarIsHit = CarWasHitCollision;
        if (CarWasHitCollision)
        {
            trackingPoint.AddTrackingType(DriftRaceTrackingType.CarWasHitCollision);
            CarWasHitCollision = false;
        }

        trackingPoint.CarRoadCollisionsCount = carRoadCollisionsCount;
        trackingPoint.CarNotRoadCollisionsCount = carNotRoadCollisionsCount;
    }

    private void TrackingCarCrash()
    {
        // True only on the single tick where a crash fires.
        CarIsCrashed = false;

        CarCrashType newCarCrashType = CarCrashType.None;
        if (carCrashRoadIds.Count > 0)
        {
            // With at least one crash candidate, having every wheel above road counts as an
            // overturn.
            if (CarWheelsCountAboveRoad >= network_driftConstants.CAR_WHEELS_COUNT)
            {
                newCarCrashType = CarCrashType.Overturn;
            }
            else
            {
                // Once detected, Stuck holds for as long as candidates remain.
                if (carCrashType == CarCrashType.Stuck)
                {
                    newCarCrashType = CarCrashType.Stuck;
                }
                else
                {
                    // Gear time builds up only while no crash type is pending, with throttle on
                    // and no handbrake. Gear 0 adds to neither timer, so Stuck needs both forward
                    // and reverse time to reach 300.
                    if (carCrashType == CarCrashType.None
                        && car.Accelerate > 0
                        && car.Handbrake == 0)
                    {
                        if (car.Gear > 0)
                        {
                            carCrashGearTime += network_driftConstants.TRACKING_TICK_DELTA_TIME;
                        }
                        else
                        {
                            if (car.Gear < 0)
                            {
                                carCrashReverseGearTime += network_driftConstants.TRACKING_TICK_DELTA_TIME;
                            }
                        }

                        if (carCrashGearTime >= 300 && carCrashReverseGearTime >= 300)
                        {
                            newCarCrashType = CarCrashType.Stuck;
                        }
                    }
                }
            }
        }

        // An unchanged type adds tick time. At 2000 the crash fires and every timer resets, while
        // a change of type restarts the timers. Gear timers are not reset while the type stays
        // None.
        if (newCarCrashType == carCrashType)
        {
            if (carCrashType != CarCrashType.None)
            {
                carCrashTime += network_driftConstants.TRACKING_TICK_DELTA_TIME;
                if (carCrashTime >= 2000)
                {
                    CarIsCrashed = true;
                    carCrashType = CarCrashType.None;
                    carCrashTime = 0;
                    carCrashGearTime = 0;
                    carCrashReverseGearTime = 0;
                }
            }
        }
        else
        {
            carCrashType = newCarCrashType;
            carCrashTime = 0;
            carCrashGearTime = 0;
            carCrashReverseGearTime = 0;
        }
    }

    /// <summary>
    /// Values are written to the tracking point first and then read back into the properties, so
    /// the tracker's numbers match what the point holds. Angles are normalized to 0–360 beforehand.
    /// </summary>
    private void RefreshCarTransform()
    {
        Vector3 localEulerAngles = car.transform.localEulerAngles;
        localEulerAngles.x = MathfUtils.NormalizeAngle360(localEulerAngles.x);
        localEulerAngles.y = MathfUtils.NormalizeAngle360(localEulerAngles.y);
        localEulerAngles.z = MathfUtils.NormalizeAngle360(localEulerAngles.z);
        trackingPoint.CarPosition = car.transform.position.ToThrift();
        trackingPoint.CarEulerAngles = localEulerAngles.ToThrift();
        // Wheels[3] is the wheel whose locator gives the rear-right wheel position.
        trackingPoint.CarRearRightWheelPosition = car.Geometry.Wheels[3].Locator.position.ToThrift();
        CarPosition = (Vector3d)trackingPoint.CarPosition.ToVector3();
        CarEulerAngles = (Vector3d)trackingPoint.CarEulerAngles.ToVector3();
        CarRearRightWheelPosition = (Vector3d)trackingPoint.CarRearRightWheelPosition.ToVector3();
    }

    private enum CarCrashType
    {
        None = 0,
        Overturn = 1,
        Stuck = 2,
    }
}
