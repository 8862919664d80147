using Drift.Race.Tracking.Internal;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// The drift race's poses between the engine and the tracking record: a record holds each part as
/// a raw Fint, so a pose read back is the one the record keeps.
/// </summary>
public static class Vector3QExtensions
{
	public static Vector3Q ToThrift(this Vector3 v)
	{
		return FintExtensions.ToVector3Q(v);
	}

	public static Vector3 ToVector3(this Vector3Q v)
	{
		return new Vector3(Fint.FromRaw(v.X).ToFloat(), Fint.FromRaw(v.Y).ToFloat(), Fint.FromRaw(v.Z).ToFloat());
	}
}
