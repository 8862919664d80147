/// <summary>
/// The values CrewManager gives a crew member's State, which the crew screen's member tile shows.
/// </summary>
public partial class NDataCrewMember
{
	public static class NDataCrewMemberState
	{
		/// <summary>
		/// Not unlocked yet at the player's level.
		/// </summary>
		public const int Locked = 0;

		/// <summary>
		/// Before the cooldown is known; UpdateCrewMember sets green or black at once.
		/// </summary>
		public const int Sleep = 1;

		/// <summary>
		/// Free for a job (no cooldown left): shown green.
		/// </summary>
		public const int AvailableGreen = 2;

		/// <summary>
		/// Still cooling down: shown black with the time left.
		/// </summary>
		public const int AvailableBlack = 3;
	}
}
