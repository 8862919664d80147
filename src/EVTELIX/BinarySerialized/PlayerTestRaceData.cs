namespace EVTELIX.BinarySerialized
{
	/// <summary>
	/// Player's test-race record; adds nothing to TestDriverRaceData.
	/// </summary>
	public class PlayerTestRaceData : TestDriverRaceData
	{
		public PlayerTestRaceData ()
		{
		}
	}
}
