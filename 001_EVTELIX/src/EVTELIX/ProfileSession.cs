using System.Collections.Generic;

namespace EVTELIX
{
	/// <summary>
	/// What the client keeps for a profile while the game runs, and forgets when it closes.
	/// </summary>
	public class ProfileSession
	{
		/// <summary>
		/// The inventory items the player took off the market this session: when they come back to
		/// the inventory, no "not sold" ticker is due for them.
		/// </summary>
		public readonly HashSet<int> CancelledSaleItemIds = new HashSet<int>();
	}
}
