using EVTELIX.Network.Thrift.Model;
using UnityEngine;

namespace EVTELIX
{
	/// <summary>
	/// Upgrade math of the game model. Fractional car figures travel as fixed-point ints: a whole
	/// count of 1/FIXED_FLOAT_PRECISION parts (3.9 travels as 3900).
	/// </summary>
	public static partial class Upgrades
	{
		public static float FromFixedFloat(this int value)
		{
			return value / (float)network_commonConstants.FIXED_FLOAT_PRECISION;
		}

		public static int ToFixedFloat(this float value)
		{
			return Mathf.RoundToInt(value * network_commonConstants.FIXED_FLOAT_PRECISION);
		}
	}
}
