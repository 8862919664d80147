namespace EVTELIX.Network.Thrift.Model
{
	public static class CarClassTierExtensions
	{
		/// <summary>
		/// The class level of this class and tier, as network_commonConstants.CAR_CLASS_LEVELS
		/// sets them out.
		/// </summary>
		public static CarClassLevel ToCarClassLevel(this CarClassTier classTier)
		{
			return network_commonConstants.CAR_CLASS_LEVELS[classTier.Tier][classTier.CarClass];
		}
	}
}
