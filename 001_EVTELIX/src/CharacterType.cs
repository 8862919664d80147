/// <summary>
/// The crew characters a popup can show.
/// </summary>
public enum CharacterType
{
	Promoter,
	Mechanic,
	Agent,
	Racer
}
