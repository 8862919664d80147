/// <summary>
/// Holds the result statistics for the player and the opponent of a race.
/// </summary>
public class ResultStatistics : AbstractDataModel {
    public FullStatistics Opponent;
    public FullPlayerStatistics Player;
}
