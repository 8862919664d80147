/// <summary>
/// Adds no members of its own; all behavior comes from GarageCarLightsSetter.
/// </summary>
public class DayCarLightsSetter : GarageCarLightsSetter
{

}
