/*
 * Builds a drivable car on this object and exposes its physics state to the rest of the game. Init
 * runs a fixed sequence of steps. The sound and rpm components are copied from a clone of a
 * physics prefab, then a ray tracer is created and shared by geometry and physics. Next come
 * customization and physics setup: a Rigidbody plus an added CARXCar configured from CarDetails.
 * The car is then settled by ticking the simulator, and layers, effects and a camera trigger are
 * applied last. Later reads and race commands are forwarded to the CARXCar held in CarX.
 */
using System;
using System.Linq;
using System.Reflection;
using CarX;
using EVTELIX;
using EVTELIX.Extensions;
using EVTELIX.Network.Thrift.Model;
using Upgrades = EVTELIX.Upgrades;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;
using UnityEngine;

/// <summary>
/// Subclasses change behaviour by overriding the virtual steps that Init calls, so each override
/// must keep the state that later steps read, such as Sound, CarX and Geometry.
/// </summary>
public abstract class CarBase : MonoBehaviour
{
    public                         AbstractCarCustomizationApplier CustomizationApplier;
    protected                      IRayTracer                      RayTracer;
    protected                      GameObject                      CrashSmoke;
    protected                      CarDesc.TorqueCurveSample[]     NitroCurve, NitroCurveBackup;
    /// <summary>
    /// Number of simulator ticks StabilizePhysics runs before play begins.
    /// </summary>
    protected const                int                             NUM_INITIAL_FRAMES = 100;


    public float NitroTime { get; protected set; }
    public bool IsNitroActive { get; protected set; }
    public CarSound Sound { get; protected set; }
    public Rigidbody Rigidbody { get; protected set; }
    public CarRpmInterpolator RpmInterpolator { get; protected set; }

    public CARXCar CarX { get; private set; }
    public CarVfx CarVfx { get; private set; }
    public CarGeometry Geometry { get; private set; }
    public Transform FrontLocator => Geometry.FrontLocator;


    /// <summary>
    /// Geometry is fetched here so it already exists when Init reaches InitGeometry and the wheel
    /// steps.
    /// </summary>
    protected virtual void Awake()
    {
        Geometry = GetComponent<CarGeometry>();
    }

    protected virtual void InitRayTracer()
    {
        RayTracer = new FastRayTracer();
    }

    /// <summary>
    /// Adds a fresh T to this object and copies only fields declared on T itself, because
    /// DeclaredOnly skips inherited fields. A field is copied only if it is public or marked
    /// [SerializeField] and its name does not start with "m_". Reference-type fields end up
    /// pointing at the same objects as the source.
    /// </summary>
    protected T CopyComponent<T>(T from) where T : Component
    {
        var type = typeof(T);
        var to = gameObject.AddComponent<T>() as T;
        var fields = type.GetFields(BindingFlags.Public
                                    | BindingFlags.NonPublic
                                    | BindingFlags.Instance
                                    | BindingFlags.DeclaredOnly
                                     );

        foreach (var field in fields)
        {
            var containsSerializeField = !field.GetCustomAttributes(typeof(SerializeField), true).IsEmpty();
            var isPrefixM              = field.Name.StartsWith("m_");
            var isAccessible           = field.IsPublic || containsSerializeField;
            if (isAccessible && !isPrefixM)
                field.SetValue(to, field.GetValue(from));
        }

        return to;
    }


    /// <summary>
    /// The call order matters. The ray tracer must exist before InitGeometry and InitPhysics
    /// receive it. CarX is created in InitPhysics and then read by StabilizePhysics, InitTrigger
    /// and the nitro setup. Sound comes from CopyComponents and is needed by InitEffects and the
    /// IsOpponent setter.
    /// </summary>
    public void Init(
        string             carName,
        GameObject         physics,
        CarDetails         details,
        CarCustomizationData customization,
        PlayerCar          playerCar,
        bool               isOpponent,
        SurfaceDetails     surfaceDetails
    )
    {
        name = carName;
        CopyComponents(physics);
        InitRayTracer();
        InitGeometry(physics, lazyLoading: true);
        InitCustomization(customization);
        InitPhysics(details, surfaceDetails);
        StabilizePhysics();
        ApplyTyresProfile(customization);
        SetCarLayer(isOpponent);
        InitEffects(details, playerCar);
        InitTrigger(isOpponent);
        // IsOpponent stores nothing itself; it writes through to Sound, so this must stay after
        // CopyComponents.
        IsOpponent = isOpponent;
    }


    /// <summary>
    /// Only the player's car gets a trigger box. The box matches the weight bounds from the car
    /// description and uses the camera collider tag.
    /// </summary>
    private void InitTrigger(bool isOpponent)
    {
        if (isOpponent)
            return;

        var bounds  = CarX.GetCarDesc().weight.bounds;
        var trigger = gameObject.AddComponent<BoxCollider>();
        trigger.center     = bounds.center;
        trigger.size       = bounds.size;
        trigger.isTrigger  = true;
        gameObject.tag     = "CinemachineCameraCollider";
    }


    protected virtual void ApplyTyresProfile(CarCustomizationData customization) { }


    /// <summary>
    /// The prefab is cloned first so the copies are read from an instance rather than the asset,
    /// and the clone is destroyed once both components are copied.
    /// </summary>
    protected virtual void CopyComponents(GameObject physics)
    {
        physics = Instantiate(physics);
        Sound = CopyComponent(physics.GetComponent<CarSound>());
        RpmInterpolator = CopyComponent(physics.GetComponent<CarRpmInterpolator>());
        Destroy(physics);
    }


    /// <summary>
    /// The bounds come from the CARXCar on the physics prefab, because this object's own CARXCar is
    /// only added later, in InitPhysics.
    /// </summary>
    protected virtual void InitGeometry(GameObject physics, bool lazyLoading)
    {
        Geometry.Init(physics.transform.localPosition,
                      physics.GetComponent<CARXCar>().GetCarDesc().weight.bounds,
                      lazyLoading,
                      RayTracer
                     );
    }

    protected virtual void InitCustomization(CarCustomizationData customization)
    {
        CustomizationApplier = gameObject.AddComponent<CarCustomizationApplier>();
        CustomizationApplier.ApplyAll(customization);
    }


    /// <summary>
    /// An existing Rigidbody is reused rather than duplicated.
    /// </summary>
    protected void InitRigidbody()
    {
        Rigidbody = gameObject.GetComponent<Rigidbody>();
        if (Rigidbody == null)
            Rigidbody = gameObject.AddComponent<Rigidbody>();
        Rigidbody.interpolation = RigidbodyInterpolation.Interpolate;
    }

    protected virtual void InitPhysics(CarDetails details, SurfaceDetails surfaceDetails = null)
    {
        InitRigidbody();

        CarX = gameObject.AddComponent<CARXCar>();
        CarX.SetRayTracer(RayTracer);

        var carDesc = details.ToCarDesc();
        CarX.SetCarDesc(carDesc);
        CarX.SetEngineTorqueCurveFinalize();

        // Nitro is set up only for a positive bonus; the duration arrives in milliseconds, so 2500
        // becomes 2.5 seconds.
        if (details.NitroTorqueBonus > 0)
            SetNitroData(details.NitroTorqueBonus, details.NitroDurationInMillis / 1000f);

        InitWheelsGeometry(details);
        InitWheels(details);

        if (surfaceDetails != null)
        {
            var frictionMultiplier = Upgrades.FromFixedFloat(surfaceDetails.FrictionMultiplier);
            var wheelRollResistance = Upgrades.FromFixedFloat(surfaceDetails.WheelRollFriction);
            CarX.SetSurfaceMaterial(frictionMultiplier, wheelRollResistance);
        }
    }

    /// <summary>
    /// Keeps the current torque curve array in NitroCurveBackup and builds NitroCurve with the same
    /// rpm points and each torque raised by the bonus. For example, a sample at 3000 rpm with
    /// torque 200 and a bonus of 50 becomes 3000 rpm with torque 250. CarX must already be set.
    /// </summary>
    public void SetNitroData(float nitroBonus, float nitroDurationInSeconds)
    {
        var carDesc = CarX.GetCarDesc();
        NitroTime = nitroDurationInSeconds;

        NitroCurveBackup = carDesc.engine.torqueCurveSamples;
        NitroCurve       = new CarDesc.TorqueCurveSample[NitroCurveBackup.Length];

        for (var i = 0; i < NitroCurveBackup.Length; i++)
            NitroCurve[i] = new CarDesc.TorqueCurveSample {
                rpm    = NitroCurveBackup[i].rpm,
                torque = NitroCurveBackup[i].torque + nitroBonus,
            };
    }

    protected void InitWheelsGeometry(CarDetails carDetails)
    {
        Geometry.InitWheelsGeometry(carDetails);
    }

    /// <summary>
    /// Each of the four wheels gets the same treatment: its geometry locator becomes the CarX
    /// wheel, a WheelAccessor is added to it, and it is registered under its WheelIndex.
    /// </summary>
    protected virtual void InitWheels(CarDetails carDetails)
    {
        CarX.FrontLeftWheel = Geometry.WheelFrontLeft.Locator;
        CarX.FrontLeftWheel.gameObject.AddComponent<WheelAccessor>();
        CarX.SetWheel(WheelIndex.frontLeft, CarX.FrontLeftWheel);

        CarX.FrontRightWheel = Geometry.WheelFrontRight.Locator;
        CarX.FrontRightWheel.gameObject.AddComponent<WheelAccessor>();
        CarX.SetWheel(WheelIndex.frontRight, CarX.FrontRightWheel);

        CarX.RearLeftWheel = Geometry.WheelRearLeft.Locator;
        CarX.RearLeftWheel.gameObject.AddComponent<WheelAccessor>();
        CarX.SetWheel(WheelIndex.rearLeft, CarX.RearLeftWheel);

        CarX.RearRightWheel = Geometry.WheelRearRight.Locator;
        CarX.RearRightWheel.gameObject.AddComponent<WheelAccessor>();
        CarX.SetWheel(WheelIndex.rearRight, CarX.RearRightWheel);
    }

    /// <summary>
    /// Adds a PreventRotation to every object in NoRotationObjects, pointing it at this wheel's
    /// locator.
    /// </summary>
    protected void PreventBreaksFromRotation(Wheel wheel)
    {
        wheel.NoRotationObjects.ToList()
             .ForEach(o => o.AddComponent<PreventRotation>().wheelLocator = wheel.Locator);
    }

    /// <summary>
    /// Places the car at x and z zero, because Vector3.up times a height zeroes both. The simulator
    /// then runs NUM_INITIAL_FRAMES fixed ticks with position integration on. Integration is
    /// switched off again and the result is copied back to the Rigidbody. The copy from the
    /// Rigidbody must happen before the ticks so they start from the new position.
    /// </summary>
    protected virtual void StabilizePhysics()
    {
        CarX.UpdateWheels();
        CarX.PositionIntegration    = true;
        transform.position          = Vector3.up * CalculateInitPositionY(Geometry.WheelRearRight);
        CarX.CopyFromRigidbody();
        for (var i = 0; i < NUM_INITIAL_FRAMES; i++)
            Simulator.Instance.FixedTick();
        CarX.PositionIntegration = false;
        CarX.CopyToRigidbody();
    }

    /// <summary>
    /// Worked example: a wheel radius of 0.33 with the locator at world height 0.5 gives -0.17.
    /// </summary>
    protected static float CalculateInitPositionY(Wheel wheel)
    {
        return wheel.Radius - wheel.Locator.position.y;
    }


    protected virtual void InitEffects(CarDetails details, PlayerCar playerCar)
    {
        Sound.Init(details);

        if (CarLightsSetter.instance != null)
            CarLightsSetter.instance.SetLights(Geometry);

        // The gear-up effect is loaded once, on the first exhaust locator, and is never loaded
        // when there are no exhaust locators.
        GameObject VfxGearUp = null;
        foreach (var exhaustFxLocator in Geometry.ExhaustFxLocators)
        {
            if (VfxGearUp == null)
                VfxGearUp = Resources.Load<GameObject>("CarVfx/VfxGearUp");
            VfxGearUp.Instantiate(exhaustFxLocator);
        }

        CarVfx = gameObject.AddComponent<CarVfx>();
        CarVfx.Init(details, playerCar);
    }

    /// <summary>
    /// NameToLayer returns -1 for an unknown layer. In that case the error is logged and no layers
    /// change; otherwise every child, inactive ones included, gets the layer.
    /// </summary>
    private void SetCarLayer(bool isOpponent)
    {
        var layerName = isOpponent ? "OpponentCar" : "PlayerCar";
        var layer     = LayerMask.NameToLayer(layerName);

        if(layer == -1)
        {
            Log.Error($"CarBase. Can't find layer: {layerName}");
            return;
        }

        foreach (var t in gameObject.GetComponentsInChildren<Transform>(true))
            t.gameObject.layer = layer;
    }

    #region Common variables/methods

    public void FadeSound()
    {
        Sound.FadeIn = true;
    }

    public bool IsOpponent { 
        get => Sound.IsOpponent; 
        set => Sound.IsOpponent = value; 
    }

    public virtual float Steer => CarX.GetSteer();

    public virtual float SpeedKMH => CarX.SpeedKmh;

    /// <summary>
    /// Chooses km/h or mph depending on Options.IsMetric, while SpeedKMH always reports km/h.
    /// </summary>
    public virtual float Speed => Options.IsMetric ? CarX.SpeedKmh : CarX.SpeedMph;

    public virtual float Rpm => CarX.Rpm;

    public virtual int Gear => CarX.Gear;

    public virtual int NumGears => CarX.NumGears;

    public virtual float Load => CarX.Load;

    public virtual double Accelerate
    {
        get => CarX.Accelerate;
        set => CarX.Accelerate = value;
    }

    #endregion


    #region Car specific code

    /// <summary>
    /// The base class always reports false; subclasses decide when a car counts as started.
    /// </summary>
    public virtual bool CarStarted() => false;

    public virtual bool IsEngineWorks() => CarX.IsEngineWorks;

    public virtual bool EngineTurboCharged() => CarX.EngineTurboCharged;

    public virtual float GetSkidVolume(WheelIndex index) => CarX.GetWheel(index).GetSkidVolume();

    public virtual void GetEngineTurboParams(out float curTurboPressure, out float blowOff)
    {
        // The first turbo value from CarX is discarded.
        CarX.GetEngineTurboParams(out _, out curTurboPressure, out blowOff);
    }

    #endregion


    #region Race specific code

    /// <summary>
    /// Shifts x so FrontLocator lands on pos.x, while y and z are taken directly from pos. For
    /// example, with the transform at x 10, the front locator at 12 and pos.x 50, the new x is 48.
    /// </summary>
    public virtual void SetStartPosition(Vector3 pos)
    {
        transform.position = new Vector3(
            pos.x + transform.position.x - FrontLocator.position.x,
            pos.y,
            pos.z
        );
    }
    public virtual void StartEngine()
    {
        CarX.Active        = true;
        CarX.Accelerate    = 0.0;
        CarX.AutoClutch    = false;
        CarX.Clutch        = 1.0f;
    }

    public virtual void StopEngine()
    {
        CarX.Accelerate     = 0.0;
        CarX.AutoClutch     = false;
        CarX.Brake          = 1.0f;
        CarX.Ignition       = false;
    }

    /// <summary>
    /// The standing-start window is capped below the rev limiter. With a limiter of 7000 and 3000
    /// rpm, down is 3000 and up is 3400. At 6500 rpm, down becomes 6100 and up becomes 6500.
    /// </summary>
    public virtual void StartAcceleration()
    {
        CarX.StandingStartRpmDown   = Math.Min(CarX.Rpm, CarX.EngineRevLimiter - 400f - 500f);
        CarX.StandingStartRpmUp     = Math.Min(CarX.Rpm + 400f, CarX.EngineRevLimiter - 500f);

        CarX.Accelerate             = 1.0;
        CarX.AutoClutch             = true;
        CarX.Clutch                 = 0.0f;
    }

    public virtual void StopAcceleration()
    {
        // Gear is reset to 0 along with the throttle, and AutoClutch is turned off.
        CarX.Gear                   = 0;
        CarX.Accelerate             = 0;
        CarX.AutoClutch             = false;
    }

    public virtual void Brake()
    {
        CarX.Brake                  = 1.0f;
    }

    #endregion
}
