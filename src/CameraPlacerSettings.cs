/*
 * Serializable camera target values; CameraPlacer passes them to the camera mover, adding the
 * car's initial angle to Azimuth.
 */
using System;
using UnityEngine;

[Serializable]
public class CameraPlacerSettings
{
	public float Distance;

	public float Polar;

	public float Azimuth;

	public Vector3 Position = Vector3.zero;
}
