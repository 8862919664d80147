using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// The head of a team screen: the team's name, league icon, rating and logo, shown or hidden as
/// one block.
/// </summary>
public class TeamInfoApplier : MonoBehaviour
{
	[Inject]
	private Settings settings;

	[SerializeField]
	private UIRect rootRect;

	[SerializeField]
	private UILabel nameLabel;

	[SerializeField]
	private UISprite rankSprite;

	[SerializeField]
	private UILabel ratingLabel;

	[SerializeField]
	private TeamLogoApplier logoApplier;

	public void Apply(Team team)
	{
		DependencyInjector.InjectObject(this);
		TeamRankData rank = TeamRankData.GetTeamRank(team.Rating, settings);
		nameLabel.text = team.Name;
		rankSprite.spriteName = rank.Icon;
		ratingLabel.text = rank.RankString;
		logoApplier.Apply(team.Logo);
	}

	public void SetVisibility(bool visible)
	{
		UIRectVisibilityHelper.SetVisibility(rootRect, visible, false);
	}
}
