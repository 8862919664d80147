using EVTELIX.Network.Thrift.Model;

namespace EVTELIX
{
	/// <summary>
	/// The realtime events the server holds for the player beside the cars' own events.
	/// </summary>
	public partial class Profile
	{
		/// <summary>
		/// The realtime drift event with its leagues; null while the server offers none.
		/// </summary>
		public DriftRealtime DriftRealtime
		{
			get { return Thrift.DriftRealtime; }
		}
	}
}
