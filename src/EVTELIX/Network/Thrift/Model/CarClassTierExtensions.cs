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

		/// <summary>
		/// The sprite of the class and tier's badge in the main atlas.
		/// </summary>
		public static string GetIconName(this CarClassTier classTier)
		{
			return "CarClassIcon_" + classTier.Tier + "_" + classTier.CarClass;
		}

		/// <summary>
		/// The sprite of the class group's badge in the main atlas.
		/// </summary>
		public static string GetIconName(this CarClassTierCode classCode)
		{
			return "CarClassIcon_" + classCode;
		}
	}
}
