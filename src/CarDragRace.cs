/// <summary>
/// A car built for a drag race: it runs straight down its lane, and CarRace does the rest.
/// </summary>
public class CarDragRace : CarRace
{
}
