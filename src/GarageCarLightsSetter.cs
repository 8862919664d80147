/// <summary>
/// The car lights rule of a garage scene: the scene's setting (lightsOn) switches the head lights
/// and flares of the cars shown there, as CarLightsSetter does.
/// </summary>
public class GarageCarLightsSetter : CarLightsSetter
{
}
