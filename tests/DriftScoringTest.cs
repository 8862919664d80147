using System;
using NUnit.Framework;
using RalnoRen;
using UnityEngine;

/// <summary>
/// The drift scoring rule with the offline drift config: a car travelling at 20 m/s scores only
/// while its travel is turned from its heading by more than the minimum angle (15 degrees).
/// </summary>
public class DriftScoringTest
{
	private class Car : ICarDriftRace
	{
		public event Action<Collision> CollisionEnter { add { } remove { } }
		public event Action<Collision> CollisionStay { add { } remove { } }
		public event Action<Collision> CollisionExit { add { } remove { } }
		public event Action<Collider> TriggerEnter { add { } remove { } }

		public Vector3 Position { get; set; }
		public Vector3 EulerAngles => Vector3.zero;
		public Vector3 Forward => Vector3.forward;
		public int Gear => 3;
		public double Accelerate => 1d;
		public float Handbrake => 0f;

		public bool CheckWheelAboveRoad(int wheelIndex)
		{
			return false;
		}
	}

	[TestCase(0f, false)]
	[TestCase(10f, false)]
	[TestCase(30f, true)]
	public void OnlyATravelTurnedWiderThanTheMinimumAngleScores(float angle, bool scores)
	{
		var car = new Car();
		var tracker = new DriftRaceTracker(car, new OfflineDriftRaceConfig());
		Vector3 travel = Quaternion.Euler(0f, angle, 0f) * Vector3.forward;
		for (int tick = 0; tick < 100; tick++)
		{
			car.Position += travel * (20f * 0.02f);
			tracker.FixedTick();
		}
		Assert.AreEqual(scores, tracker.Score > 0d);
	}
}
