/// <summary>
/// The popups a race may queue after its result; a race holds it (TwoCarRace) for its result
/// flow.
/// </summary>
public class PopupsManager
{
}
