/// <summary>
/// The player's stage in the career story, as Profile.UserCareerStage holds it.
/// </summary>
public enum CareerStage
{
	INTRO_RACE = 1
}
