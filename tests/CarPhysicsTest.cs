using System.Collections.Generic;
using CarX;
using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;
using UnityEngine;

/// <summary>
/// A drag race on the physics stand-in, from the server's car data through the game's
/// CarDetailsExtension.ToCarDesc, driven the way CarBase starts a race.
/// </summary>
[TestFixture]
public class CarPhysicsTest
{
    /// <summary>
    /// A quarter mile in metres: 1609.3 / 4.
    /// </summary>
    const float QuarterMile = 402.3f;

    static int Fixed(float value) => EVTELIX.Upgrades.ToFixedFloat(value);

    internal static CarDetails Car(short maxTorque)
    {
        var details = new CarDetails
        {
            GearType = GearType.GEAR_RWD,
            Mass = 1400, MassFrontPercent = 52, Length = 4500, Height = 1400, Width = 1800,
            FinalDrive = Fixed(3.9f), GearUpRPM = 6800, GearDownRPM = 2500, GearShiftingDelay = Fixed(0.2f),
            Gears = new List<int> { Fixed(3.6f), Fixed(2.1f), Fixed(1.4f), Fixed(1.0f), Fixed(0.8f) },
            MaxTorque = maxTorque, MaxTorqueRPM = 4500, RevLimiter = 7200, IdleRpm = 900,
            TorqueCurveSamples = new List<TorqueCurveSample>
            {
                new TorqueCurveSample { Rpm = 1000, Torque = (short)(maxTorque * 6 / 10) },
                new TorqueCurveSample { Rpm = 4500, Torque = maxTorque },
                new TorqueCurveSample { Rpm = 7200, Torque = (short)(maxTorque * 8 / 10) },
            },
            TyresFrontWidth = 245, TyresFrontProfile = 40, TyresFrontDiam = 18,
            TyresRearWidth = 245, TyresRearProfile = 40, TyresRearDiam = 18,
            AeroCx = Fixed(0.3f), AeroSx = Fixed(2.1f),
        };
        return details;
    }

    /// <summary>Revs in neutral, launches as CarBase.StartAcceleration does, and times the run.</summary>
    static float RaceTime(CarDetails details, out float finishKmh, out float maxRpm)
    {
        var go = new GameObject("car");
        var car = go.AddComponent<CARXCar>();
        car.SetCarDesc(details.ToCarDesc());
        car.SetEngineTorqueCurveFinalize();
        car.Active = true;
        car.AutoClutch = false;
        car.Clutch = 1f;
        // Fifty ticks at part throttle let the revs settle before the launch window is read from
        // them.
        car.Accelerate = 0.6;
        for (var i = 0; i < 50; i++)
            Simulator.Instance.FixedTick();

        // The launch window follows the settled revs but stays below the limiter. With a limiter
        // of 7200 and revs of 3000, this gives 3000 down and 3400 up.
        car.StandingStartRpmDown = Mathf.Min(car.Rpm, car.EngineRevLimiter - 900f);
        car.StandingStartRpmUp = Mathf.Min(car.Rpm + 400f, car.EngineRevLimiter - 500f);
        car.Accelerate = 1.0;
        car.AutoClutch = true;
        car.Clutch = 0f;

        var start = go.transform.position;
        var time = 0f;
        maxRpm = 0f;
        // The 60 s cap ends a run that never covers the distance. Such a run returns about 60 and
        // fails the range check.
        while ((go.transform.position - start).magnitude < QuarterMile && time < 60f)
        {
            Simulator.Instance.FixedTick();
            time += Time.fixedDeltaTime;
            maxRpm = Mathf.Max(maxRpm, car.Rpm);
        }
        finishKmh = car.SpeedKmh;
        Object.DestroyImmediate(go);
        return time;
    }

    [Test]
    public void MorePowerfulCarRunsTheQuarterMileFaster()
    {
        var slow = RaceTime(Car(250), out var slowKmh, out var slowRpm);
        var fast = RaceTime(Car(450), out var fastKmh, out var fastRpm);

        Assert.Less(fast, slow);
        Assert.Greater(fastKmh, slowKmh);
        Assert.That(slow, Is.InRange(10f, 25f));
        Assert.That(slowKmh, Is.InRange(100f, 250f));
        // Allows 5% over the 7200 limiter, that is up to 7560 rpm.
        Assert.That(fastRpm, Is.LessThan(7200f * 1.05f));
    }
}
