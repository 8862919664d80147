using System.Collections.Generic;

namespace EVTELIX.Network.Thrift.Model
{
	public static class CarClassLevelExtensions
	{
		/// <summary>
		/// The classes and tiers of this class level (network_commonConstants.CAR_CLASS_LEVELS read
		/// backwards), tier by tier.
		/// </summary>
		public static List<CarClassTier> ToClassTierKeysList(this CarClassLevel level)
		{
			var result = new List<CarClassTier>();
			foreach (var tier in network_commonConstants.CAR_CLASS_LEVELS)
			{
				foreach (var carClass in tier.Value)
				{
					if (carClass.Value == level)
						result.Add(new CarClassTier { Tier = tier.Key, CarClass = carClass.Key });
				}
			}
			return result;
		}

		/// <summary>
		/// The class level of a class in a tier (network_commonConstants.CAR_CLASS_LEVELS).
		/// </summary>
		public static CarClassLevel GetCarClassLevel(Tier tier, CarClass carClass)
		{
			return network_commonConstants.CAR_CLASS_LEVELS[tier][carClass];
		}
	}
}
