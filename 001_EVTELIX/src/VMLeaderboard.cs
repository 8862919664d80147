/// <summary>
/// The rankings screen the map's Rankings button opens over the map.
/// </summary>
public class VMLeaderboard : DeprecatedViewModelAbstract
{
}
