using UnityEngine;

/// <summary>
/// The car shop's podium, where stock cars are shown.
/// </summary>
public class ShopEnvironment : AbstractGarageEnvironment
{
	/// <summary>
	/// Frames the car at fovCenter of the screen with a field of view of fov radians.
	/// </summary>
	public void ChangeFovCenter(Vector2 fovCenter, float fov)
	{
		ViewCarController.SetCameraFieldOfView(mainCamera, fov, fovCenter);
	}

	/// <summary>
	/// Frames the car as ChangeFovCenter does, from the given distance and height angle (degrees)
	/// at once.
	/// </summary>
	public void ChangeCameraParams(Vector2 fovCenter, float fov, float polarAngle, float distance)
	{
		ChangeFovCenter(fovCenter, fov);
		cameraMover.SetDesired(distance, polarAngle, fov * Mathf.Rad2Deg, fovCenter);
		cameraMover.InstantDesired();
	}
}
