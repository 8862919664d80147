namespace EVTELIX
{
	/// <summary>
	/// The chat of the profile's team.
	/// </summary>
	public partial class Profile
	{
		private TeamChat teamChat;

		/// <summary>
		/// The chat of the player's team, kept while the game runs.
		/// </summary>
		public TeamChat TeamChat
		{
			get { return teamChat ?? (teamChat = new TeamChat(this)); }
		}
	}
}
