/// <summary>
/// What a realtime drift race records of one car for one tracking tick; the drift race manager
/// keeps the player's and the opponent's.
/// </summary>
public class DriftTickData
{
}
