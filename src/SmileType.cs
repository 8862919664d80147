/// <summary>
/// The emoticons rumble players send each other (RumbleLeaderboardEntry.EmoticonId); each name is
/// its sprite in the "HUDSmiles" atlas. NONE (also None) sends nothing. Values run from zero
/// without gaps.
/// </summary>
public enum SmileType
{
	NONE,
	SMILE,
	LAUGH,
	WINK,
	COOL,
	SURPRISED,
	SAD,
	ANGRY,
	None = NONE
}
