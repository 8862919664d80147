using EVTELIX.Network.Thrift.Model;

/// <summary>
/// The atlas sprite a ticker shows for an achievement: one per achievement type, by the type's
/// number; "0" is the achievement level's.
/// </summary>
public static class AchievementTickerSprites
{
	public static string GetAchievementTickerSprite(this string key)
	{
		return "Ticker-Achievement-" + key;
	}

	public static string GetAchievementTickerSprite(this Achievement achievement)
	{
		return ((int)achievement.Type).ToString().GetAchievementTickerSprite();
	}
}
