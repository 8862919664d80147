using System.Collections.Generic;

namespace EVTELIX
{
	/// <summary>
	/// What the client keeps for a profile while the game runs and forgets when it quits.
	/// </summary>
	public class ProfileSession
	{
		/// <summary>
		/// Inventory items whose market sale the player called off; their return is not reported
		/// as unsold.
		/// </summary>
		public readonly HashSet<int> CancelledSaleItemIds = new HashSet<int>();

		/// <summary>
		/// Holiday quest nodes offered this session.
		/// </summary>
		public readonly HashSet<string> HolidayNodesShown = new HashSet<string>();

		/// <summary>
		/// The name of the player's team, as the team screens last loaded it.
		/// </summary>
		public string TeamName;

		/// <summary>
		/// Where the player is in the car series: the set and stage chosen, and whether its race
		/// has been run.
		/// </summary>
		public int CurrentCarSeriesSetIndex;
		public int CurrentCarSeriesStageIndex;
		public bool CarSeriesRaceCompleted;

		/// <summary>
		/// The rumble sets open to the player, as the rumble event manager last loaded them.
		/// </summary>
		public EVTELIX.Network.Thrift.Model.RumbleSets RumbleSets;

		/// <summary>
		/// The rumble the player has entered: its group, car, track and quest.
		/// </summary>
		public RumbleInfo RumbleInfo;
	}
}
