/// <summary>
/// The crew characters a popup can show, and the girl who tells the story (the popup's default
/// character picture).
/// </summary>
public enum CharacterType
{
	Girl,
	Promoter,
	Mechanic,
	Agent,
	Racer
}
