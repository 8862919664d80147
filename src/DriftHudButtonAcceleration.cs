/*
 * Maps three touch buttons directly to the gas, brake and hand brake axis values, and leaves
 * steering at zero. The gyro and slider steering controls can delegate their pedals to a component
 * like this.
 */
using UnityEngine;

public class DriftHudButtonAcceleration : DriftHudControls
{
    [SerializeField] TouchInputAxis gasButton;
    [SerializeField] TouchInputAxis brakeButton;
    [SerializeField] TouchInputAxis handBrakeButton;

    public override float Acceleration
    {
        get
        {
            return gasButton.Value;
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
            return handBrakeButton.Value;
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
