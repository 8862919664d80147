using System.Collections.Generic;
using EZData;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// The boosters of the team shown on a profile card, with the team and its rating. A racer with no
/// team shows none.
/// </summary>
public class NDataTeamBoosters : Context
{
	private readonly Property<long> privateTeamIdProperty = new Property<long>(0);
	private readonly Property<int> privateRatingProperty = new Property<int>(0);
	private readonly Property<bool> privateHasBoostersProperty = new Property<bool>(false);
	private readonly Collection<NDataTeamBooster> privateBoosters = new Collection<NDataTeamBooster>(false);

	public Property<long> TeamIdProperty
	{
		get { return privateTeamIdProperty; }
	}

	public Property<int> RatingProperty
	{
		get { return privateRatingProperty; }
	}

	public Property<bool> HasBoostersProperty
	{
		get { return privateHasBoostersProperty; }
	}

	public Collection<NDataTeamBooster> Boosters
	{
		get { return privateBoosters; }
	}

	/// <summary>
	/// Replaces what was shown with this team's boosters. Null bonuses (no team) empty the list.
	/// </summary>
	public void ReInit(long teamId, int rating, List<TeamBonus> bonuses)
	{
		TeamIdProperty.SetValue(teamId);
		RatingProperty.SetValue(rating);
		Boosters.Clear();
		if (bonuses != null)
		{
			foreach (var bonus in bonuses)
			{
				Boosters.Add(new NDataTeamBooster(bonus));
			}
		}
		HasBoostersProperty.SetValue(Boosters.ItemsCount > 0);
	}
}
