/// <summary>
/// The amounts a map event's rewards panel lists: what a win brings and what a loss risks.
/// </summary>
public enum RewardType
{
	REWARD_CASH,
	REWARD_GOLD,
	REWARD_XP,
	RISK_CASH,
	RISK_GOLD
}
