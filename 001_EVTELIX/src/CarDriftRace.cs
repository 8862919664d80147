using CarX;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// A car built for a drift race: it is put back on the track at a start or recovery point, pulls
/// its handbrake, and tells the drift tracker which wheels stand over the road.
/// </summary>
public class CarDriftRace : CarRace
{
	private float handbrake;

	/// <summary>
	/// 0 released, 1 pulled: a pulled handbrake holds the car as its brake does.
	/// </summary>
	public float Handbrake
	{
		get { return handbrake; }
		set
		{
			handbrake = value;
			CarX.Brake = value;
		}
	}

	/// <summary>
	/// Whether the road lies under the wheel (0 fl, 1 fr, 2 rl, 3 rr) within its radius and a little
	/// more.
	/// </summary>
	public bool CheckWheelAboveRoad(int wheelIndex)
	{
		Wheel wheel = Geometry.Wheels[wheelIndex];
		int roadMask = 1 << LayerMask.NameToLayer(DriftRaceScene.ROAD_LAYER_NAME);
		return Physics.Raycast(wheel.Locator.position, Vector3.down, wheel.Radius * 1.5f, roadMask);
	}

	/// <summary>
	/// Puts the car at rest at the point, facing as it says.
	/// </summary>
	public void Restart(Vector3 position, Quaternion rotation)
	{
		transform.position = position;
		transform.rotation = rotation;
		Rigidbody.velocity = Vector3.zero;
		Rigidbody.angularVelocity = Vector3.zero;
		CarX.CopyFromRigidbody();
	}
}
