namespace EVTELIX
{
	/// <summary>
	/// What the map screen has shown the player, and what it still has to show.
	/// </summary>
	public partial class Profile
	{
		/// <summary>
		/// The map has been opened once; its welcome popup is offered only before that. Kept for the
		/// session.
		/// </summary>
		public bool MapShown { get; set; }

		/// <summary>
		/// The popup that offers the promoter's refresh of a club or drivers' battle event has been
		/// shown. Kept for the session.
		/// </summary>
		public bool PromoterRefreshPopupShowed { get; set; }

		/// <summary>
		/// The promoter's races have run out; the map tells the player once and clears this.
		/// </summary>
		public bool ShowPromoterRacesEnd { get; set; }

		/// <summary>
		/// The team tournament's state changed on the last sync; the map then asks for its standings
		/// once and clears this.
		/// </summary>
		public bool TeamEventStateChangedOnLastSync { get; set; }
	}
}
