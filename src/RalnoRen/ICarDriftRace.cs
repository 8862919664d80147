/*
 * Exposes a car's collision and trigger events, its position, rotation and facing, gear,
 * acceleration and handbrake values, and a per-wheel road check.
 */
using UnityEngine;
using System;
using UnityEngine.Events;

namespace RalnoRen {
	public interface ICarDriftRace {

		event Action<Collision> CollisionEnter;
		event Action<Collision> CollisionStay;
		event Action<Collision> CollisionExit;
		event Action<Collider> TriggerEnter;

		Vector3 Position { get; }
		Vector3 EulerAngles { get; }
		Vector3 Forward { get; }

		int Gear { get; }
		double Accelerate { get; }
		float Handbrake { get; }

		/// <summary>
		/// The valid wheel index range is up to implementers.
		/// </summary>
		bool CheckWheelAboveRoad(int wheelIndex);
	}

}
