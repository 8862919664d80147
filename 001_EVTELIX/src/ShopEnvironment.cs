/// <summary>
/// The car shop's podium, where stock cars are shown.
/// </summary>
public class ShopEnvironment : AbstractGarageEnvironment
{
}
