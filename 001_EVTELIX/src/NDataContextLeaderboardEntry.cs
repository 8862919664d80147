/// <summary>
/// One row of a leaderboard list. IL2CPPGenericHack names its list and variable forms so their
/// generic code is built ahead of time; no screen of this version fills one.
/// </summary>
public class NDataContextLeaderboardEntry : EZData.Context
{
}
