/// <summary>
/// The map entry of a car introduction event: its races lead along a roadmap
/// (CarIntroRoadmapController) rather than straight to the race.
/// </summary>
public class GameCarIntroEventModel : GameEventModel
{
}
