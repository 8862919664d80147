using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// The team's boosters: those it has, and the passive bonus of its league; its leader may start
/// them.
/// </summary>
public class TeamBoostersController : NguiScreenController
{
	[SerializeField]
	private TeamBoostersApplier boostersApplier;

	public void Init(Team team)
	{
		TeamRankData rank = TeamRankData.GetTeamRank(team.Rating, settings);
		boostersApplier.Apply(team.GetBoosters(), team.CheckUserIsTeamLeader(settings.Profile), rank.PassiveBonusInPercent);
	}

	public override void OnBackPressed()
	{
		CloseScreen();
	}
}
