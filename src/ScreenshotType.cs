/// <summary>
/// Five screenshot kinds; None is 0, so default(ScreenshotType) is None.
/// </summary>
public enum ScreenshotType
{
    None,
    Overview,
    Detailed,
    Garage,
    Customization
}
