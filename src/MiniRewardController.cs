/// <summary>
/// A prize in a small slot (rumble places, quest bar, result rows).
/// </summary>
public class MiniRewardController : AbstractRewardController
{
}
