/*
 * Drives the throttle automatically for a touch HUD. Acceleration stays full unless the brake
 * button cuts it, or the hand brake does below 30 km/h, and it tapers to zero near a 150 km/h
 * limit. Steering is always zero, and the car is looked up lazily.
 */
using CarX;
using UnityEngine;

public class DriftHudAutoAcceleration : DriftHudControls
{
    [SerializeField] TouchInputAxis brakeButton;
    [SerializeField] TouchInputAxis handBrakeButton;

    CARXCar carX;
    protected CARXCar CarX
    {
        get
        {
            // Searches for the car again when the cached one is gone or has no rigidbody.
            if (carX == null || carX.GetRigidbody == null)
                carX = FindObjectOfType<CARXCar>();
            return carX;
        }
    }

    float speedLimit = 150f; // км/ч

    public override float Acceleration
    {
        get
        {
            float acceleration = 0f;
            if (CarX != null)
            {
                // The hand brake cuts throttle only below 30 km/h. For example, a brake of 0.4
                // leaves 0.6 throttle.
                acceleration = Mathf.Clamp01(1f - Brake - (CarX.SpeedKmh < 30f ? HandBrake : 0f));
                // Throttle fades from 1 at 135 km/h to 0 at 150 km/h, so 142.5 km/h gives 1 -
                // 7.5/15 = 0.5.
                acceleration *= Mathf.Clamp01(1f - (CarX.SpeedKmh - speedLimit * 0.9f) / (speedLimit * 0.1f));
            }
            return acceleration;
        }
    }

    public override float Brake
    {
        get
        {
            return brakeButton.Value;
        }
    }

    public override float HandBrake
    {
        get
        {
            return handBrakeButton.hold ? 1 : 0;
        }
    }

    public override float Steering
    {
        get
        {
            return 0f;
        }
    }
}
