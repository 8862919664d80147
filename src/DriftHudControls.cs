/*
 * Declares the four input values that every drift HUD control scheme must supply.
 */
using UnityEngine;

public abstract class DriftHudControls : MonoBehaviour
{
    public abstract float Acceleration { get; }
    public abstract float Brake { get; }
    public abstract float HandBrake { get; }
    public abstract float Steering { get; }
}
