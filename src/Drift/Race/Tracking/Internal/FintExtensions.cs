using EVTELIX.Network.Thrift.Model;
using UnityEngine;

namespace Drift.Race.Tracking.Internal
{
	/// <summary>
	/// Engine vectors as the drift race sends them: each part a raw Fint (thousandths).
	/// </summary>
	public static class FintExtensions
	{
		public static Vector3Q ToVector3Q(Vector3 v)
		{
			return new Vector3Q { X = new Fint(v.x).Raw, Y = new Fint(v.y).Raw, Z = new Fint(v.z).Raw };
		}
	}
}
