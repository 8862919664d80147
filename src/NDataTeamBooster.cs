using EVTELIX.Network.Thrift.Model;

/// <summary>
/// One booster a team has running, shown by its localized name.
/// </summary>
public class NDataTeamBooster : EZData.Context
{
	private readonly EZData.Property<string> privateDescriptionProperty = new EZData.Property<string>(string.Empty);

	public NDataTeamBooster(TeamBonus bonus)
	{
		Bonus = bonus;
		DescriptionProperty.SetValue(GetDescription(bonus));
	}

	public TeamBonus Bonus { get; private set; }

	public EZData.Property<string> DescriptionProperty
	{
		get { return privateDescriptionProperty; }
	}

	/// <summary>
	/// The booster's name in the player's language, from its type.
	/// </summary>
	public static string GetDescription(TeamBonus bonus)
	{
		return bonus.Type.Localize();
	}
}
