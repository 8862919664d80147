using EVTELIX.Network.Thrift.Model;

/// <summary>
/// The rumble the player entered: the rumble, the car and where it is raced, its quest and how
/// long its competition runs.
/// </summary>
public class RumbleInfo
{
	public Rumble Rumble { get; set; }

	/// <summary>
	/// The player's car entered in the rumble.
	/// </summary>
	public PlayerCar Car { get; set; }

	public RaceTrack Track { get; set; }

	public Distance Distance { get; set; }

	public Surface? Surface { get; set; }

	public RumbleQuest Quest { get; set; }

	public bool IsQuestActive
	{
		get { return Quest != null; }
	}

	/// <summary>
	/// Seconds from the start to the results.
	/// </summary>
	public int CompetitionTime { get; set; }
}
