/*
 * Steers from device tilt, read through the gyroscope's gravity vector, and forwards pedal values
 * to another controls component. Enabling turns the gyro on, and the race camera's gyro rotation
 * is switched on while this component is active and off when it is disabled. Update moves a thumb
 * graphic to show the current steering.
 */
using UnityEngine;

public class DriftHudGyroSteering : DriftHudControls
{
    [SerializeField] RectTransform steerThumb;
    [SerializeField] DriftHudControls accelerationControls;

    private DriftCameraController camController;

    private void Start()
    {
        // Start runs after the first OnEnable, so that OnEnable sees a null camera controller;
        // this is why it checks for null.
        camController = FindObjectOfType<DriftRaceEnvironment>().cameraController;
        camController.gyroRotation = true;
    }

    private void OnEnable()
    {
        Input.gyro.enabled = true;
        if (camController != null)
            camController.gyroRotation = true;
    }

    private void OnDisable()
    {
        if (camController != null)
        {
            camController.gyroRotation = false;
        }
    }

    void Update()
    {
        // The thumb moves up to 200 units, opposite in sign to Steering.
        steerThumb.anchoredPosition = new Vector2(-Steering * 200f, 0);
    }

    public override float Steering
    {
        get
        {
            float roll = Quaternion.FromToRotation(Vector3.up, -Input.gyro.gravity).eulerAngles.z;
            // A roll of 20 degrees either way gives full lock.
            float wheel = -Mathf.Clamp(MathfUtils.NormalizeAngle180(roll) / 20f, -1f, 1f);

            // Squares the magnitude but keeps the sign, which softens small tilts: a 10° roll
            // gives -0.5, which becomes -0.25.
            return wheel * wheel * Mathf.Sign(wheel);
        }
    }

    public override float Acceleration
    {
        get
        {
            return accelerationControls.Acceleration;
        }
    }

    public override float Brake
    {
        get
        {
            return accelerationControls.Brake;
        }
    }

    public override float HandBrake
    {
        get
        {
            return accelerationControls.HandBrake;
        }
    }
}
