/// <summary>
/// Scenes of the build that the code loads by name; each member's name is the scene's name.
/// </summary>
public enum SceneName
{
	Lobby,
	Garage,
	Shop,
	Customization,
	AugmentedReality
}
