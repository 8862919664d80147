using EVTELIX.Network.Thrift.Model;

/// <summary>
/// The standings of a clan tournament: opened from its briefing, and by the map once with the
/// final standings of the car's last tournament.
/// </summary>
public class VMClanRaceStandings : DeprecatedViewModelAbstract
{
	/// <summary>
	/// The final standings shown, the team's and the player's own; null while the screen shows the
	/// running tournament.
	/// </summary>
	public ClanRaceStats FinalRaceStats { get; private set; }

	public ClanMemberStats FinalMemberStats { get; private set; }

	public void SetFinalStats(ClanRaceStats raceStats, ClanMemberStats memberStats)
	{
		FinalRaceStats = raceStats;
		FinalMemberStats = memberStats;
	}
}
