namespace EVTELIX.Network.Thrift.Model
{
	public partial class Price
	{
		/// <summary>
		/// An amount of money as the screens show it: whole units, thousands apart.
		/// </summary>
		public static string Format(int amount)
		{
			return amount.ToString("#,0", System.Globalization.CultureInfo.InvariantCulture);
		}
	}
}
