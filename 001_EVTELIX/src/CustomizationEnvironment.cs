/// <summary>
/// The customization scene's podium, where the player's current car is painted and fitted.
/// </summary>
public class CustomizationEnvironment : AbstractGarageEnvironment
{
}
