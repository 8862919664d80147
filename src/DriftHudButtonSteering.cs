/*
 * Steers with left and right buttons on top of the automatic throttle, and turns holding both
 * buttons into braking. Update tracks how long both are held and ramps the value that Brake
 * reports. While braking, Acceleration is zero.
 */
using UnityEngine;

public class DriftHudButtonSteering : DriftHudAutoAcceleration
{
    [SerializeField] TouchInputAxis leftButton;
    [SerializeField] TouchInputAxis rightButton;

    bool braking = false;
    float brakeDelay;
    float brakeValue;
    void Update()
    {
        if (CarX == null)
            return;

        if (leftButton.hold && rightButton.hold)
        {
            brakeDelay += Time.deltaTime;
        }

        // Once both buttons have been held for a total of more than 0.5 s across frames, braking
        // latches on and the counter restarts.
        if (brakeDelay > 0.5f)
        {
            brakeDelay = 0f;
            braking = true;
        }
       

        // Below 50 km/h or in reverse, braking lasts until both buttons are released. Otherwise,
        // releasing either button ends it.
        if (CarX.SpeedKmh < 50f || CarX.Gear < 0)
        {
            if (!leftButton.hold && !rightButton.hold)
                braking = false;
        }
        else if (!leftButton.hold || !rightButton.hold)
            braking = false;

        // The brake ramps toward 1 or 0 at 2 per second, so going from no brake to full brake
        // takes 0.5 s.
        brakeValue = Mathf.Clamp01(brakeValue + Time.deltaTime * (braking ? 2 : -2));
    }

    public override float Acceleration
    {
        get
        {
            return braking ? 0f : base.Acceleration;
        }
    }

    public override float Steering
    {
        get
        {
            return leftButton.Value - rightButton.Value;
        }
    }

    public override float Brake
    {
        get
        {
            return brakeValue;
        }
    }
}
