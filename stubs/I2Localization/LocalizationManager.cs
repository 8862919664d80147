// Stands in for I2 Localization (I2.Loc): imported by the game, which localizes through its own Localization.
namespace I2.Loc
{
    public static class LocalizationManager
    {
    }
}
