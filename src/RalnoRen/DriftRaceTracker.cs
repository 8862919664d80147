/*
 * Scores a drift race from periodic samples of the car and records those samples for later replay.
 * FixedTick counts physics steps, and every TRACKING_TICK_INTERVAL-th call runs a tracking tick.
 * That tick takes a TrackingTick from a preallocated pool, fills it with the car's transform,
 * wheel flags and derived velocity, and checks it for a crash. The tick is then fed to a drift and
 * a flight ScoreCalculator, whose results build a running score that is banked into totalScore
 * after a quiet period. Collision and trigger events from the car set flags and bonuses that the
 * next tracking tick consumes. GetTrackingPoints delta-encodes the recorded ticks, and the nested
 * Validator decodes such points and replays them through the same pipeline with a car object that
 * reports the recorded state.
 */
using EVTELIX.Network.Thrift.Model;
using System.Collections.Generic;
using UnityEngine;

namespace RalnoRen
{
    public class DriftRaceTracker
    {
        /// <summary>
        /// One sampled moment of the race. TrackingTypes is a bit set in which each
        /// DriftRaceTrackingType value owns the bit 1L &lt;&lt; value, and the other properties
        /// hold the car state measured or derived at that moment.
        /// </summary>
        protected class TrackingTick
        {
            /// <summary>
            /// trackingTypes lets a replayed tick start with the flags that were recorded; live
            /// ticks start with none.
            /// </summary>
            public TrackingTick(long trackingTypes = 0)
            {
                TrackingTypes = trackingTypes;
                CarWheelsCountAboveRoad = 0;
                CarPosition = Vec3Fint.Zero;
                CarEulerAngles = Vec3Fint.Zero;
                CarForward = Vec3Fint.Zero;
                CarVelocity = Vec3Fint.Zero;
                CarAngularVelocity = Vec3Fint.Zero;
                CarSpeed = Fint.Zero;
                DebugDriftScore = Fint.Zero;
                DebugDriftScoreMultiplier = Fint.Zero;
                DebugFlightScore = Fint.Zero;
                DebugFlightScoreMultiplier = Fint.Zero;
            }

            public long TrackingTypes { get; private set; }
            public int CarWheelsCountAboveRoad { get; set; }
            public Vec3Fint CarPosition { get; set; }
            public Vec3Fint CarEulerAngles { get; set; }
            public Vec3Fint CarForward { get; set; }
            public Vec3Fint CarVelocity { get; set; }
            public Vec3Fint CarAngularVelocity { get; set; }
            public Fint CarSpeed { get; set; }
            public Fint DebugScore { get; set; }
            public Fint DebugTotalScore { get; set; }
            public Fint DebugDriftScore { get; set; }
            public Fint DebugDriftScoreMultiplier { get; set; }
            public Fint DebugFlightScore { get; set; }
            public Fint DebugFlightScoreMultiplier { get; set; }

            /// <summary>
            /// True when this flag's bit is set; other flags in the set don't affect the result.
            /// </summary>
            public bool Contains(DriftRaceTrackingType trackingType)
            {
                return (TrackingTypes & ToBitMask(trackingType)) > 0;
            }

            /// <summary>
            /// Setting a flag that is already present leaves the set unchanged, so Add can be
            /// repeated.
            /// </summary>
            public void Add(DriftRaceTrackingType trackingType)
            {
                TrackingTypes |= ToBitMask(trackingType);
            }

            /// <summary>
            /// Enum values must stay below 64 to get distinct bits, since C# uses only the low six
            /// bits of a long shift count.
            /// </summary>
            private static long ToBitMask(DriftRaceTrackingType trackingType)
            {
                return 1L << (int)trackingType;
            }
        }

        /// <summary>
        /// Config copy in which the drift and flight tuning values are hidden by same-named Fint
        /// properties, each built from the base value through Fint's long constructor. The
        /// remaining settings are read from the base as they are.
        /// </summary>
        private class RaceConfig : DriftRaceConfig
        {
            public RaceConfig(DriftRaceConfig driftRaceConfig)
            {
                driftRaceConfig.CopyTo(this);
                DriftMinCarSpeed = new Fint((long)base.DriftMinCarSpeed);
                DriftCosMinAngle = new Fint((long)base.DriftCosMinAngle);
                DriftScoreCarSpeedMultiplier = new Fint((long)base.DriftScoreCarSpeedMultiplier);
                DriftScoreAngleMultiplier = new Fint((long)base.DriftScoreAngleMultiplier);
                DriftDeltaScoreMultiplier = new Fint((long)base.DriftDeltaScoreMultiplier);
                DriftMaxScoreMultiplier = new Fint((long)base.DriftMaxScoreMultiplier);
                FlightMinCarSpeed = new Fint((long)base.FlightMinCarSpeed);
                FlightScoreMultiplier = new Fint((long)base.FlightScoreMultiplier);
            }

            public Fint DriftMinCarSpeed { get; private set; }
            public Fint DriftCosMinAngle { get; private set; }
            public Fint DriftScoreCarSpeedMultiplier { get; private set; }
            public Fint DriftScoreAngleMultiplier { get; private set; }
            public Fint DriftDeltaScoreMultiplier { get; private set; }
            public Fint DriftMaxScoreMultiplier { get; private set; }
            public Fint FlightMinCarSpeed { get; private set; }
            public Fint FlightScoreMultiplier { get; private set; }
        }

        /// <summary>
        /// Common shape of one scoring rule. Each tracking tick, FixedTrackingTick updates internal
        /// state from the tick, after which IsTracking, Score and ScoreMultiplier describe that
        /// tick's contribution. RestartTracking drops any run in progress.
        /// </summary>
        private abstract class ScoreCalculator
        {
            protected ScoreCalculator(RaceConfig config)
            {
                Config = config;
            }

            protected RaceConfig Config { get; private set; }

            public abstract bool IsTracking { get; }
            public abstract Fint Score { get; }
            public abstract Fint ScoreMultiplier { get; }

            public abstract void RestartTracking();
            public abstract void FixedTrackingTick(TrackingTick tick);
        }

        /// <summary>
        /// Scores sliding. A run lasts while the cosine between the car's horizontal velocity and
        /// its horizontal heading is positive and not above DriftCosMinAngle, and its multiplier
        /// grows with the run's length.
        /// </summary>
        private class DriftCalculator : ScoreCalculator
        {
            /// <summary>
            /// time is the run length, and cooldown is the grace left before a straightening car
            /// ends the run. scoreMultiplierCooldown counts down to the next multiplier step,
            /// scoreMultiplierInterval sets the spacing of later steps, and scoreMaxMultiplier is
            /// the multiplier value at which that spacing grows.
            /// </summary>
            private int time;
            private int cooldown;
            private int scoreMultiplierInterval;
            private int scoreMultiplierCooldown;
            private Fint score;
            private Fint scoreMultiplier;
            private Fint scoreMaxMultiplier;

            public DriftCalculator(RaceConfig config) : base(config)
            {
                Restart();
            }

            /// <summary>
            /// A run counts as tracking once one drifting tick has added to time. Grace ticks keep
            /// it tracking, but with a zero score.
            /// </summary>
            public override bool IsTracking { get { return time > 0; } }
            public override Fint Score { get { return score; } }
            public override Fint ScoreMultiplier { get { return scoreMultiplier; } }

            public override void RestartTracking()
            {
                Restart();
            }

            public override void FixedTrackingTick(TrackingTick tick)
            {
                // More wheels above road than allowed, or too little speed, ends any run in
                // progress.
                if (tick.CarWheelsCountAboveRoad > Config.DriftMaxCarWheelsAboveRoad ||
                    tick.CarSpeed < Config.DriftMinCarSpeed)
                {
                    if (IsTracking) { Restart(); }
                    return;
                }

                var dir1 = tick.CarVelocity; dir1.y = Fint.Zero; // projection to a plane
                var dir2 = tick.CarForward; dir2.y = Fint.Zero; // projection to a plane
                // When either projection cannot be normalized, no angle can be measured, so the
                // run ends.
                if (!dir1.TryNormalize() || !dir2.TryNormalize())
                {
                    if (IsTracking) { Restart(); }
                    return;
                }

                // Both vectors are unit length here, so the dot product is the cosine of the angle
                // between movement and heading.
                var cos = Vec3Fint.Dot(dir1, dir2);
                // A zero or negative cosine means the car moves at 90 degrees or more from its
                // heading, including backwards, which ends the run.
                if (cos <= Fint.Zero)
                {
                    if (IsTracking) { Restart(); }
                    return;
                }

                // A cosine above DriftCosMinAngle means the car moves too nearly along its heading
                // to count as drifting.
                if (cos > Config.DriftCosMinAngle)
                {
                    // While tracking, each such tick spends grace: the tick scores zero, but the
                    // run's time and multiplier survive. Outside a run, cooldown is forced to 0 so
                    // that Restart runs. Example: with DriftMaxCooldown 500 and a delta of 100,
                    // the fifth straight tick in a row ends the run, while a drifting tick in
                    // between refills the grace.
                    cooldown = IsTracking ? cooldown - network_driftConstants.TRACKING_TICK_DELTA_TIME : 0;
                    if (cooldown > 0)
                    {
                        score = Fint.Zero;
                        return;
                    }
                    Restart();
                    return;
                }

                // A drifting tick refills the grace.
                cooldown = Config.DriftMaxCooldown;
                // angle is 1 minus the cosine, growing from 0 when aligned toward 1 at 90 degrees;
                // Min keeps it from going negative on a cosine above one.
                var angle = Fint.One - Fint.Min(cos, Fint.One);
                // Score holds this tick's points only, not a sum. Speed squared and angle are each
                // weighted by config, then scaled by TRACKING_TICK_INTERVAL, the number of
                // FixedTick calls per tracking tick. The tracker adds up these per-tick values.
                score = tick.CarSpeed * tick.CarSpeed * Config.DriftScoreCarSpeedMultiplier + angle * Config.DriftScoreAngleMultiplier;
                score *= network_driftConstants.TRACKING_TICK_INTERVAL;

                // The multiplier stays at one until the run has lasted
                // DriftMinScoreMultiplierTime.
                time += network_driftConstants.TRACKING_TICK_DELTA_TIME;
                if (time < Config.DriftMinScoreMultiplierTime) { return; }

                if (scoreMultiplier < Config.DriftMaxScoreMultiplier)
                {
                    scoreMultiplierCooldown -= network_driftConstants.TRACKING_TICK_DELTA_TIME;
                    if (scoreMultiplierCooldown <= 0)
                    {
                        scoreMultiplier += Config.DriftDeltaScoreMultiplier;
                        // Each step adds DriftDeltaScoreMultiplier. Reaching scoreMaxMultiplier
                        // lengthens the interval by one and raises the threshold by one. Example
                        // with a delta of 0.5: 1 to 1.5 and 1.5 to 2 come one interval apart.
                        // Reaching 2 sets the interval to 2 and the threshold to 3, so 2.5 and 3
                        // each come two intervals after the previous step.
                        if (scoreMultiplier >= scoreMaxMultiplier)
                        {
                            scoreMultiplierInterval += 1;
                            scoreMaxMultiplier += Fint.One;
                        }
                        // Adding rather than assigning carries any overshoot below zero into the
                        // next wait.
                        scoreMultiplierCooldown += scoreMultiplierInterval * network_driftConstants.SECS_TO_MILLISECS;
                        // The last step may pass DriftMaxScoreMultiplier, so it is clamped.
                        scoreMultiplier = Fint.Min(scoreMultiplier, Config.DriftMaxScoreMultiplier);
                    }
                }
            }

            /// <summary>
            /// Returns to the idle state: no run, full grace, multiplier 1, and the first
            /// multiplier step one interval after the minimum time is reached.
            /// </summary>
            private void Restart()
            {
                time = 0;
                cooldown = Config.DriftMaxCooldown;
                score = Fint.Zero;
                scoreMultiplierInterval = 1;
                scoreMultiplierCooldown = scoreMultiplierInterval * network_driftConstants.SECS_TO_MILLISECS;
                scoreMultiplier = Fint.One;
                scoreMaxMultiplier = Fint.Two;
            }
        }

        /// <summary>
        /// Scores travel with all CAR_WHEELS_COUNT wheels above road at no less than
        /// FlightMinCarSpeed, starting only once that has lasted FlightMinTime.
        /// </summary>
        private class FlightCalculator : ScoreCalculator
        {
            private int time;
            private Fint score;

            public FlightCalculator(RaceConfig config) : base(config)
            {
                Restart();
            }

            /// <summary>
            /// Tracking is tied to a positive score, so ticks before FlightMinTime is reached count
            /// as not tracking, even though time is running.
            /// </summary>
            public override bool IsTracking { get { return score > Fint.Zero; } }
            public override Fint Score { get { return score; } }
            /// <summary>
            /// The multiplier is a fixed config value rather than one that grows over the run.
            /// </summary>
            public override Fint ScoreMultiplier { get { return Config.FlightScoreMultiplier; } }

            public override void RestartTracking()
            {
                Restart();
            }

            public override void FixedTrackingTick(TrackingTick tick)
            {
                if (tick.CarWheelsCountAboveRoad < network_driftConstants.CAR_WHEELS_COUNT ||
                    tick.CarSpeed < Config.FlightMinCarSpeed)
                {
                    if (IsTracking) { Restart(); }
                    return;
                }

                time += network_driftConstants.TRACKING_TICK_DELTA_TIME;
                if (time < Config.FlightMinTime) { return; }

                // Like the drift score, this is a per-tick value scaled by the fixed steps per
                // tracking tick.
                score = tick.CarSpeed;
                score *= network_driftConstants.TRACKING_TICK_INTERVAL;
            }

            private void Restart()
            {
                time = 0;
                score = Fint.Zero;
            }
        }

        /// <summary>
        /// Crash states followed from tick to tick. A state must hold unchanged for a set time
        /// before it counts as a crash.
        /// </summary>
        private enum CarCrashType
        {
            None,
            Overturn,
            Stuck
        }

        private readonly ICarDriftRace car;
        private readonly RaceConfig config;

        private bool isFinished;
        private int fixedTicksCount;
        private TrackingTick trackingTick;
        /// <summary>
        /// Every tick recorded since construction, starting with the tick made from the car's
        /// initial transform. GetTrackingPoints encodes this list.
        /// </summary>
        private readonly List<TrackingTick> trackingTicks;
        private readonly Fint trackingTickDeltaTimeSecs;
        /// <summary>
        /// Set by a non-road collision event between tracking ticks and turned into a flag on the
        /// next tick.
        /// </summary>
        private bool wasCarNotRoadCollision;
        private int poolTrackingTicksIndex;
        /// <summary>
        /// Ticks preallocated for the expected race length, so recording need not allocate per
        /// tick. poolTrackingTicksIndex is the next unused tick, and ticks are not returned to the
        /// pool.
        /// </summary>
        private readonly TrackingTick[] poolTrackingTicks;
        private readonly int roadLayerIndex;
        /// <summary>
        /// carCrashSpeed and carCrashSqrAngularSpeed are the limits under which road contact counts
        /// toward a crash; carCrashRoadIds holds the road objects currently touched under those
        /// limits.
        /// </summary>
        private readonly Fint carCrashSpeed;
        private readonly Fint carCrashSqrAngularSpeed;
        private CarCrashType carCrashType;
        /// <summary>
        /// carCrashTime is how long the current crash state has lasted. The two gear times add up
        /// forward and reverse gear time while the car accelerates in slow contact.
        /// </summary>
        private int carCrashTime;
        private readonly HashSet<int> carCrashRoadIds;
        private int carCrashGearTime;
        private int carCrashReverseGearTime;
        private bool carIsCrashed;
        public event System.Action CarCrashed;

        private readonly List<ScoreCalculator> scoreCalculators;
        /// <summary>
        /// score is the unbanked points of the current scoring run, and scoreMultiplier is the
        /// largest multiplier from the last scoring tick; totalScore holds banked points.
        /// </summary>
        private Fint score, scoreMultiplier;
        private int scorePenaltyCollisionCooldown;
        private Fint totalScore;
        private int totalScoreAccumulationCooldown;
        /// <summary>
        /// Bonus from the last score trigger, applied once by the next scoring tick.
        /// </summary>
        private int addScore;
        private float addScoreMultiplier;

        public double Score { get { return score.ToDouble(); } }
        public double ScoreMultiplier { get { return scoreMultiplier.ToDouble(); } }
        public double TotalScore { get { return totalScore.ToDouble(); } }

        /// <summary>
        /// Order matters here: trackingTick must exist before TrackCarTransform fills it, and the
        /// pool size is taken from the list's capacity.
        /// </summary>
        public DriftRaceTracker(ICarDriftRace car, DriftRaceConfig config)
        {
            this.car = car;
            this.config = new RaceConfig(config);

            isFinished = false;
            fixedTicksCount = 0;
            trackingTick = new TrackingTick();
            TrackCarTransform();
            // Capacity is the number of tracking ticks in RACE_DURATION plus three. The initial
            // tick is the list's first entry, so a replay can start from it.
            trackingTicks = new List<TrackingTick>(
                capacity: network_driftConstants.RACE_DURATION / network_driftConstants.TRACKING_TICK_DELTA_TIME + 3) { trackingTick };
            // Length of one tracking tick in seconds, used to turn position changes into velocity.
            // For example, a delta of 20 with a conversion of 1000 gives 0.02.
            trackingTickDeltaTimeSecs = new Fint(network_driftConstants.TRACKING_TICK_DELTA_TIME) / network_driftConstants.SECS_TO_MILLISECS;
            wasCarNotRoadCollision = false;

            poolTrackingTicksIndex = 0;
            poolTrackingTicks = new TrackingTick[trackingTicks.Capacity];
            for (int i = 0; i < poolTrackingTicks.Length; i++)
            {
                poolTrackingTicks[i] = new TrackingTick();
            }

            addScore = 0;
            addScoreMultiplier = 0;

            roadLayerIndex = LayerMask.NameToLayer("Road");
            // Contact counts toward a crash only below 1 or DriftMinCarSpeed, whichever is lower,
            // and below 3 for the forward vector's rate of change. That limit is squared once here
            // so it can be compared with a squared magnitude.
            carCrashSpeed = Fint.Min(new Fint(1), this.config.DriftMinCarSpeed);
            carCrashSqrAngularSpeed = new Fint(3);
            carCrashSqrAngularSpeed *= carCrashSqrAngularSpeed;
            carCrashType = CarCrashType.None;
            carCrashTime = 0;
            carCrashRoadIds = new HashSet<int>();
            carCrashGearTime = 0;
            carCrashReverseGearTime = 0;
            carIsCrashed = false;

            scoreCalculators = new List<ScoreCalculator>()
            {
                new DriftCalculator(this.config),
                new FlightCalculator(this.config)
            };
            // Also sets the calculators to idle and the cooldowns to their starting values.
            RestartTrackingScore();
            totalScore = Fint.Zero;

            // These subscriptions are removed again in FinishTracking.
            car.CollisionEnter += OnCarCollisionEnter;
            car.CollisionStay += OnCarCollisionStay;
            car.CollisionExit += OnCarCollisionExit;
            car.TriggerEnter += OnCarTriggerEnter;
        }

        /// <summary>
        /// Call once per physics step. Returns true on the steps that ran a tracking tick, and
        /// always false once finished.
        /// </summary>
        public bool FixedTick()
        {
            if (isFinished) { return false; }

            fixedTicksCount++;
            // Every TRACKING_TICK_INTERVAL-th step samples; with an interval of 5, that is the
            // 5th, 10th and 15th calls.
            if (fixedTicksCount % network_driftConstants.TRACKING_TICK_INTERVAL == 0)
            {
                FixedTrackingTick();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Ends tracking once; later calls, and FixedTick, do nothing.
        /// </summary>
        public void FinishTracking(bool raceTimeIsFinished)
        {
            if (isFinished) { return; }

            car.CollisionEnter -= OnCarCollisionEnter;
            car.CollisionStay -= OnCarCollisionStay;
            car.CollisionExit -= OnCarCollisionExit;
            car.TriggerEnter -= OnCarTriggerEnter;
            // Dropping subscribers stops any further crash notifications from this tracker.
            CarCrashed = null;

            // A race that ran its full time records one last tick. An interrupted one discards its
            // recording, so GetTrackingPoints then returns null.
            if (raceTimeIsFinished)
            {
                FixedTrackingTick();
            }
            else
            {
                trackingTicks.Clear();
            }

            isFinished = true;
        }

        /// <summary>
        /// Each point stores only what changed against the previous tick: flags when any are set,
        /// and, per vector, the components that differ. The first tick is compared with a zero
        /// tick, so its point holds full values. Velocity, speed and wheel counts aren't stored,
        /// because replay derives them.
        /// </summary>
        public List<DriftRaceTrackingPoint> GetTrackingPoints()
        {
            if (trackingTicks.Count <= 0) { return null; }

            var prevTick = new TrackingTick();
            var result = new List<DriftRaceTrackingPoint>(trackingTicks.Count);
            foreach (var tick in trackingTicks)
            {
                var point = new DriftRaceTrackingPoint();

                if (tick.TrackingTypes > 0)
                {
                    point.TrackingTypes = tick.TrackingTypes;
                }
                Vector3Q vector3Q;
                // A vector left null in a point means none of its components changed.
                if (TryGetVector3Q(tick.CarPosition, prevTick.CarPosition, out vector3Q))
                {
                    point.CarPosition = vector3Q;
                }
                if (TryGetVector3Q(tick.CarEulerAngles, prevTick.CarEulerAngles, out vector3Q))
                {
                    point.CarEulerAngles = vector3Q;
                }
                if (TryGetVector3Q(tick.CarForward, prevTick.CarForward, out vector3Q))
                {
                    point.CarForward = vector3Q;
                }

                result.Add(point);
                prevTick = tick;
            }
            return result;
        }

        /// <summary>
        /// Returns the raw fixed-point representation, unlike TotalScore, which converts to double.
        /// </summary>
        public long GetTotalScore()
        {
            return totalScore.Raw;
        }

        /// <summary>
        /// Takes the next pooled tick, or allocates one when the pool is used up.
        /// </summary>
        protected virtual void FixedTrackingTick()
        {
            var tick = poolTrackingTicksIndex < poolTrackingTicks.Length ? poolTrackingTicks[poolTrackingTicksIndex++] : new TrackingTick();
            FixedTrackingTick(tick);
        }

        /// <summary>
        /// The new tick becomes current before any tracking step writes to it, and the previous
        /// tick is kept for the velocity calculation.
        /// </summary>
        protected virtual void FixedTrackingTick(TrackingTick tick)
        {
            var prevTick = trackingTick;
            trackingTick = tick;
            trackingTicks.Add(tick);

            // A collision since the last tick is flagged on this tick, which makes TrackScore
            // restart scoring.
            if (wasCarNotRoadCollision)
            {
                wasCarNotRoadCollision = false;
                trackingTick.Add(DriftRaceTrackingType.WasScorePenaltyCollision);
            }

            // Car state must be filled before scoring, because the calculators read speed,
            // velocity and wheel count from the tick.
            TrackCar(prevTick);
            TrackScore();

            // Raised through Fire on every tick whose crash check succeeded.
            if (carIsCrashed)
            {
                CarCrashed.Fire();
            }
        }

        private void TrackCar(TrackingTick prevTick)
        {
            TrackCarTransform();
            TrackCarWheelsCountAboveRoad();
            TrackCarVelocity(prevTick);
            TrackCarCrash();
        }

        private void TrackCarTransform()
        {
            trackingTick.CarPosition = new Vec3Fint(car.Position);
            trackingTick.CarEulerAngles = new Vec3Fint(car.EulerAngles);
            trackingTick.CarForward = new Vec3Fint(car.Forward);
        }

        /// <summary>
        /// Counts wheels above road and records each one as its own flag, which replay uses to
        /// rebuild the count.
        /// </summary>
        private void TrackCarWheelsCountAboveRoad()
        {
            trackingTick.CarWheelsCountAboveRoad = 0;
            for (int i = 0; i < network_driftConstants.CAR_WHEELS_COUNT; i++)
            {
                if (!car.CheckWheelAboveRoad(i)) { continue; }

                trackingTick.CarWheelsCountAboveRoad++;
                switch ((CarX.WheelIndex)i)
                {
                    case CarX.WheelIndex.FrontLeft:
                    {
                        trackingTick.Add(DriftRaceTrackingType.CarFrontLeftWheelAboveRoad);
                        break;
                    }
                    case CarX.WheelIndex.FrontRight:
                    {
                        trackingTick.Add(DriftRaceTrackingType.CarFrontRightWheelAboveRoad);
                        break;
                    }
                    case CarX.WheelIndex.RearLeft:
                    {
                        trackingTick.Add(DriftRaceTrackingType.CarRearLeftWheelAboveRoad);
                        break;
                    }
                    case CarX.WheelIndex.RearRight:
                    {
                        trackingTick.Add(DriftRaceTrackingType.CarRearRightWheelAboveRoad);
                        break;
                    }
                }
            }
        }

        private void TrackCarVelocity(TrackingTick prevTick)
        {
            // Velocity is the position change over one tick's length in seconds; with a tick of
            // 0.02 seconds, moving 0.1 along x gives 5 along x. For the first tick, the previous
            // tick is the constructor's sample.
            trackingTick.CarVelocity = (trackingTick.CarPosition - prevTick.CarPosition) / trackingTickDeltaTimeSecs;
            trackingTick.CarSpeed = trackingTick.CarVelocity.Magnitude();
            // Rate of change of the forward vector, not of the Euler angles. Only its squared size
            // is used, in the collision-stay check.
            trackingTick.CarAngularVelocity = (trackingTick.CarForward - prevTick.CarForward) / trackingTickDeltaTimeSecs;
        }

        /// <summary>
        /// A crash is declared when the same non-None state holds for 2000 in
        /// TRACKING_TICK_DELTA_TIME units. With a delta of 100, that is 20 further ticks after the
        /// tick on which the state began.
        /// </summary>
        private void TrackCarCrash()
        {
            carIsCrashed = false;
            var tickCarCrashType = CarCrashType.None;
            // Crash states are considered only while slow road contact is recorded; otherwise the
            // tick's state is None.
            if (carCrashRoadIds.Count > 0)
            {
                // Every wheel above road while in slow contact counts as overturned.
                if (trackingTick.CarWheelsCountAboveRoad >= network_driftConstants.CAR_WHEELS_COUNT)
                {
                    tickCarCrashType = CarCrashType.Overturn;
                }
                else if (carCrashType == CarCrashType.Stuck)
                {
                    // Once stuck, the state holds as long as slow contact lasts, whatever the
                    // input.
                    tickCarCrashType = CarCrashType.Stuck;
                }
                else if (carCrashType == CarCrashType.None && car.Accelerate > 0 && car.Handbrake == 0)
                {
                    // Gear times add up only while accelerating without handbrake before any crash
                    // state. They need not be consecutive, since staying at None is no state
                    // change and keeps them.
                    if (car.Gear > 0) { carCrashGearTime += network_driftConstants.TRACKING_TICK_DELTA_TIME; }
                    else if (car.Gear < 0) { carCrashReverseGearTime += network_driftConstants.TRACKING_TICK_DELTA_TIME; }

                    // Stuck needs at least 300 in forward gear and 300 in reverse gear, in
                    // TRACKING_TICK_DELTA_TIME units.
                    if (carCrashGearTime >= 300 && carCrashReverseGearTime >= 300)
                    {
                        tickCarCrashType = CarCrashType.Stuck;
                    }
                }
            }

            if (tickCarCrashType == carCrashType)
            {
                if (tickCarCrashType != CarCrashType.None)
                {
                    carCrashTime += network_driftConstants.TRACKING_TICK_DELTA_TIME;
                    // After reporting, the state resets to None, so a crash that keeps holding is
                    // reported again only after another full period.
                    if (carCrashTime >= 2000)
                    {
                        carIsCrashed = true;
                        carCrashType = CarCrashType.None;
                        carCrashTime = 0;
                        carCrashGearTime = 0;
                        carCrashReverseGearTime = 0;
                    }
                }
            }
            else
            {
                // A state change restarts its timer and both gear times.
                carCrashType = tickCarCrashType;
                carCrashTime = 0;
                carCrashGearTime = 0;
                carCrashReverseGearTime = 0;
            }
        }

        /// <summary>
        /// Runs after TrackCar each tick and turns the calculators' outputs into the running score.
        /// </summary>
        private void TrackScore()
        {
            // A penalty collision discards the unbanked score and blocks scoring for
            // ScorePenaltyCollisionCooldown.
            if (trackingTick.Contains(DriftRaceTrackingType.WasScorePenaltyCollision))
            {
                RestartTrackingScore();
                scorePenaltyCollisionCooldown = config.ScorePenaltyCollisionCooldown;
            }
            else { scorePenaltyCollisionCooldown -= network_driftConstants.TRACKING_TICK_DELTA_TIME; }

            // While the penalty cooldown runs, the calculators aren't ticked at all, so no run can
            // start then.
            if (scorePenaltyCollisionCooldown <= 0)
            {
                var tickScore = Fint.Zero;
                var tickScoreMultiplier = Fint.One;
                var isTracking = false;
                for (int i = 0; i < scoreCalculators.Count; i++)
                {
                    var scoreCalculator = scoreCalculators[i];
                    scoreCalculator.FixedTrackingTick(trackingTick);
                    if (!scoreCalculator.IsTracking) { continue; }

                    // Each active rule adds its score times its multiplier, and the tracker's
                    // multiplier is the largest active one, at least 1. Example: drift 10 at 1.5
                    // and flight 4 at 2 add 23 and show a multiplier of 2.
                    tickScore += scoreCalculator.Score * scoreCalculator.ScoreMultiplier;
                    tickScoreMultiplier = Fint.Max(tickScoreMultiplier, scoreCalculator.ScoreMultiplier);
                    isTracking = true;
                }
                score += tickScore;
                scoreMultiplier = tickScoreMultiplier;

                // Trigger bonuses go straight into the score and the shown multiplier.
                score += new Fint(addScore);
                scoreMultiplier += new Fint((double)addScoreMultiplier);

                // When no rule is active and points are pending, a countdown runs, and on expiry
                // the points are banked and scoring restarts. Any active tick, or having no
                // pending points, refills the countdown.
                if (!isTracking && score > Fint.Zero)
                {
                    totalScoreAccumulationCooldown -= network_driftConstants.TRACKING_TICK_DELTA_TIME;
                    if (totalScoreAccumulationCooldown <= 0)
                    {
                        totalScore += score;
                        RestartTrackingScore();
                    }
                }
                else
                {
                    totalScoreAccumulationCooldown = config.TotalScoreAccumulationCooldown;
                }
            }

            // Bonuses are cleared even when the penalty cooldown kept them from being applied.
            addScore = 0;
            addScoreMultiplier = 0;
        }

        /// <summary>
        /// Resets the calculators and the unbanked score; totalScore is left as it is.
        /// </summary>
        private void RestartTrackingScore()
        {
            for (int i = 0; i < scoreCalculators.Count; i++)
            {
                scoreCalculators[i].RestartTracking();
            }
            score = Fint.Zero;
            scoreMultiplier = Fint.Zero;
            // A zero penalty cooldown lets scoring continue on the next tick; TrackScore raises it
            // again after a penalty.
            scorePenaltyCollisionCooldown = 0;
            totalScoreAccumulationCooldown = config.TotalScoreAccumulationCooldown;
        }

        /// <summary>
        /// Road contact is ignored here; contact with any other layer causes a penalty on the next
        /// tracking tick.
        /// </summary>
        private void OnCarCollisionEnter(Collision collision)
        {
            if (collision.gameObject.layer != roadLayerIndex)
            {
                wasCarNotRoadCollision = true;
            }
        }

        /// <summary>
        /// Road contact while the last tick's speed and forward change rate are both below the
        /// crash limits marks that road object; contact above the limits clears all marks.
        /// </summary>
        private void OnCarCollisionStay(Collision collision)
        {
            if (collision.gameObject.layer == roadLayerIndex)
            {
                if (trackingTick.CarSpeed < carCrashSpeed &&
                    Vec3Fint.SqrMagnitude(trackingTick.CarAngularVelocity) < carCrashSqrAngularSpeed)
                {
                    carCrashRoadIds.Add(collision.gameObject.GetInstanceID());
                }
                else
                {
                    carCrashRoadIds.Clear();
                }
            }
        }

        /// <summary>
        /// Leaving a road object removes its mark, so crash checks stop once no marked contact
        /// remains.
        /// </summary>
        private void OnCarCollisionExit(Collision collision)
        {
            if (collision.gameObject.layer == roadLayerIndex && carCrashRoadIds.Count > 0)
            {
                carCrashRoadIds.Remove(collision.gameObject.GetInstanceID());
            }
        }

        /// <summary>
        /// Only colliders with a DriftScoreModifier count. A later trigger before the next tick
        /// replaces the pending bonus instead of adding to it.
        /// </summary>
        private void OnCarTriggerEnter(Collider collider)
        {
            var driftScoreModifier = collider.GetComponent<DriftScoreModifier>();
            if (driftScoreModifier == null) { return; }

            addScore = driftScoreModifier.Score;
            addScoreMultiplier = driftScoreModifier.ScoreMultiplier;
        }

        /// <summary>
        /// Encodes curr as per-component raw differences from prev, setting only the components
        /// that differ, and returns false with a null result when none do. Example: curr (5, 2, 7)
        /// against prev (5, 3, 7) sets only Y, to the raw value of 2 minus 3.
        /// </summary>
        private static bool TryGetVector3Q(Vec3Fint curr, Vec3Fint prev, out Vector3Q result)
        {
            bool xIsSet = curr.x != prev.x;
            bool yIsSet = curr.y != prev.y;
            bool zIsSet = curr.z != prev.z;

            result = null;
            if (!xIsSet && !yIsSet && !zIsSet) { return false; }

            result = new Vector3Q();
            if (xIsSet) { result.X = (curr.x - prev.x).Raw; }
            if (yIsSet) { result.Y = (curr.y - prev.y).Raw; }
            if (zIsSet) { result.Z = (curr.z - prev.z).Raw; }
            return true;
        }

        /// <summary>
        /// Replays a list of tracking points through the tracker's own tick pipeline, so the scores
        /// it ends with follow from the recorded motion.
        /// </summary>
        public class Validator : DriftRaceTracker
        {
            private readonly TrackingCar car;
            private readonly List<DriftRaceTrackingPoint> points;
            private TrackingTick tick;
            private int pointIndex;

            /// <summary>
            /// points[0] is decoded against an empty tick to give the starting state, so points
            /// must not be empty.
            /// </summary>
            public Validator(List<DriftRaceTrackingPoint> points, DriftRaceConfig config)
                : this(points, CreateTrackingTick(points[0], new TrackingTick()), config)
            {
            }

            /// <summary>
            /// This chain lets one decoded tick both seed the car and become the starting tick. The
            /// base constructor runs first and reads the car, before points and tick are stored.
            /// </summary>
            private Validator(List<DriftRaceTrackingPoint> points, TrackingTick tick, DriftRaceConfig config)
                : this(new TrackingCar(tick), config)
            {
                this.points = points;
                this.tick = tick;
                pointIndex = 1;
            }

            private Validator(TrackingCar car, DriftRaceConfig config) : base(car, config)
            {
                this.car = car;
            }

            public ICarDriftRace Car { get { return car; } }

            /// <summary>
            /// Replays every point after the first, one tracking tick each. pointIndex is reset so
            /// each call starts from the second point.
            /// </summary>
            public void Validate(long totalScore)
            {
                pointIndex = 1;
                while (pointIndex < points.Count)
                {
                    FixedTrackingTick();
                }
            }

            protected override void FixedTrackingTick()
            {
                // The next point is decoded against the previous decoded tick, and the car is
                // moved to it before the base reads the car.
                tick = CreateTrackingTick(points[pointIndex++], tick);
                car.FixedTrackingTick(tick);
                // The base takes a pooled tick and fills it from the car, following the same path
                // as live tracking.
                base.FixedTrackingTick();
            }

            /// <summary>
            /// The pooled tick starts without recorded flags, so the penalty flag is copied from
            /// the decoded tick; the base rebuilds the wheel flags from the car.
            /// </summary>
            protected override void FixedTrackingTick(TrackingTick tick)
            {
                if (this.tick.Contains(DriftRaceTrackingType.WasScorePenaltyCollision))
                {
                    tick.Add(DriftRaceTrackingType.WasScorePenaltyCollision);
                }
                base.FixedTrackingTick(tick);
            }

            private static TrackingTick CreateTrackingTick(DriftRaceTrackingPoint point, TrackingTick prevTick)
            {
                // Decoded vectors are the previous tick's values plus the point's deltas; velocity
                // and speed are left for the base to derive.
                var result = new TrackingTick(point.TrackingTypes)
                {
                    CarPosition = GetVec3Fint(prevTick.CarPosition, point.CarPosition),
                    CarEulerAngles = GetVec3Fint(prevTick.CarEulerAngles, point.CarEulerAngles),
                    CarForward = GetVec3Fint(prevTick.CarForward, point.CarForward)
                };

                // The wheel count is rebuilt from the four wheel flags.
                result.CarWheelsCountAboveRoad = result.Contains(DriftRaceTrackingType.CarFrontLeftWheelAboveRoad) ? 1 : 0;
                result.CarWheelsCountAboveRoad += result.Contains(DriftRaceTrackingType.CarFrontRightWheelAboveRoad) ? 1 : 0;
                result.CarWheelsCountAboveRoad += result.Contains(DriftRaceTrackingType.CarRearLeftWheelAboveRoad) ? 1 : 0;
                result.CarWheelsCountAboveRoad += result.Contains(DriftRaceTrackingType.CarRearRightWheelAboveRoad) ? 1 : 0;

                return result;
            }

            /// <summary>
            /// Inverse of TryGetVector3Q. A null vector keeps vec; otherwise, each component marked
            /// as set in __isset adds its delta back.
            /// </summary>
            private static Vec3Fint GetVec3Fint(Vec3Fint vec, Vector3Q vecQ)
            {
                if (vecQ == null) { return vec; }

                if (vecQ.__isset.x) { vec.x += new Fint(vecQ.X); }
                if (vecQ.__isset.y) { vec.y += new Fint(vecQ.Y); }
                if (vecQ.__isset.z) { vec.z += new Fint(vecQ.Z); }
                return vec;
            }

            /// <summary>
            /// Car that reports a decoded tick: position, angles and forward are converted from it,
            /// and wheels read its flags. Its events are never raised, so carCrashRoadIds stays
            /// empty and replay never declares a crash. Penalties come from recorded flags instead.
            /// </summary>
            private class TrackingCar : ICarDriftRace
            {
                public event System.Action<Collision> CollisionEnter;
                public event System.Action<Collision> CollisionStay;
                public event System.Action<Collision> CollisionExit;
                public event System.Action<Collider> TriggerEnter;

                private TrackingTick tick;

                public TrackingCar(TrackingTick tick)
                {
                    this.tick = tick;

                    CollisionEnter = null;
                    CollisionStay = null;
                    CollisionExit = null;
                    TriggerEnter = null;
                }

                public Vector3 Position { get { return tick.CarPosition.ToVector3(); } }
                public Vector3 EulerAngles { get { return tick.CarEulerAngles.ToVector3(); } }
                public Vector3 Forward { get { return tick.CarForward.ToVector3(); } }
                public int Gear { get { return 0; } }
                public double Accelerate { get { return 0; } }
                public float Handbrake { get { return 0; } }

                public bool CheckWheelAboveRoad(int wheelIndex)
                {
                    switch ((CarX.WheelIndex)wheelIndex)
                    {
                        case CarX.WheelIndex.FrontLeft:
                        {
                            return tick.Contains(DriftRaceTrackingType.CarFrontLeftWheelAboveRoad);
                        }
                        case CarX.WheelIndex.FrontRight:
                        {
                            return tick.Contains(DriftRaceTrackingType.CarFrontRightWheelAboveRoad);
                        }
                        case CarX.WheelIndex.RearLeft:
                        {
                            return tick.Contains(DriftRaceTrackingType.CarRearLeftWheelAboveRoad);
                        }
                        case CarX.WheelIndex.RearRight:
                        {
                            return tick.Contains(DriftRaceTrackingType.CarRearRightWheelAboveRoad);
                        }
                    }
                    return false;
                }

                /// <summary>
                /// Called before each replayed tick so the base reads the new state.
                /// </summary>
                public void FixedTrackingTick(TrackingTick tick)
                {
                    this.tick = tick;
                }
            }
        }
    }
}
