using EVTELIX.Network.Thrift.Model;

public static class CarClassLevelTierExtensions
{
	/// <summary>
	/// The tier whose classes include this class level (network_commonConstants.CAR_CLASS_LEVELS).
	/// </summary>
	public static Tier GetTier(this CarClassLevel level)
	{
		foreach (var tier in network_commonConstants.CAR_CLASS_LEVELS)
		{
			if (tier.Value.ContainsValue(level))
				return tier.Key;
		}
		throw new System.ArgumentOutOfRangeException("level", level, "no tier holds this class level");
	}
}
