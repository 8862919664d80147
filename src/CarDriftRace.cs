using System;
using CarX;
using EVTELIX.Network.Thrift.Model;
using RalnoRen;
using UnityEngine;

/// <summary>
/// A car built for a drift race: it is put back on the track at a start or recovery point, pulls
/// its handbrake, and tells the drift tracker which wheels stand above the road (off it) and what
/// it touches.
/// </summary>
public class CarDriftRace : CarRace, ICarDriftRace
{
	private float handbrake;

	public event Action<Collision> CollisionEnter;
	public event Action<Collision> CollisionStay;
	public event Action<Collision> CollisionExit;
	public event Action<Collider> TriggerEnter;

	public Vector3 Position => transform.position;

	public Vector3 EulerAngles => transform.eulerAngles;

	public Vector3 Forward => transform.forward;

	float ICarDriftRace.Handbrake => handbrake;

	/// <summary>
	/// 0 released, 1 pulled: a pulled handbrake holds the car as its brake does, and locks the rear
	/// wheels, which then slide.
	/// </summary>
	public float Handbrake
	{
		get { return handbrake; }
		set
		{
			handbrake = value;
			CarX.Brake = value;
			CarX.Handbrake = value;
		}
	}

	/// <summary>
	/// Whether the wheel (0 fl, 1 fr, 2 rl, 3 rr) stands above the road, off it: no road under it
	/// within its radius and a little more.
	/// </summary>
	public bool CheckWheelAboveRoad(int wheelIndex)
	{
		Wheel wheel = Geometry.Wheels[wheelIndex];
		int roadMask = 1 << LayerMask.NameToLayer(DriftRaceScene.ROAD_LAYER_NAME);
		return !Physics.Raycast(wheel.Locator.position, Vector3.down, wheel.Radius * 1.5f, roadMask);
	}

	private void OnCollisionEnter(Collision collision)
	{
		CollisionEnter.Fire(collision);
	}

	private void OnCollisionStay(Collision collision)
	{
		CollisionStay.Fire(collision);
	}

	private void OnCollisionExit(Collision collision)
	{
		CollisionExit.Fire(collision);
	}

	private void OnTriggerEnter(Collider other)
	{
		TriggerEnter.Fire(other);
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
