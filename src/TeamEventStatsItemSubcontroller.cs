/*
 * Fills one leaderboard row with the team's position, a trend arrow, logo, name, rank icon and
 * points. It also shows one of two background sets, depending on whether the row's team id matches
 * the player's team id.
 */
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

public class TeamEventStatsItemSubcontroller : MonoBehaviour
{
    [SerializeField]
    private UILabel teamPositionLabel;
    [SerializeField]
    private UISprite teamPositionTrendSprite;
    [SerializeField]
    private TeamLogoApplier teamLogoApplier;
    [SerializeField]
    private UILabel teamNameLabel;
    [SerializeField]
    private UISprite teamRankSprite;
    [SerializeField]
    private UILabel teamPointsLabel;

    [SerializeField]
    private GameObject[] userTeamBackgroundRoots;
    [SerializeField]
    private GameObject[] notUserTeamBackgroundRoots;

    [SerializeField]
    private NguiLayouts.NguiLayoutFillHorizontal layout;

    //- public -------------------------------------------------------------------------

    public void Init(TeamEventLeaderboardEntry teamEventStatsItem, EVTELIX.Settings settings, int teamPosition, int teamPositionTrend)
    {
        var team = teamEventStatsItem.Team;

        teamPositionLabel.text = teamPosition.ToString();
        // Positive trends mean the team moved up and show the up arrow, negative ones the down
        // arrow; zero clears the sprite name.
        teamPositionTrendSprite.spriteName = teamPositionTrend < 0
            ? "Icon-Arrow-Down"
            : teamPositionTrend > 0
            ? "Icon-Arrow-Up"
            : string.Empty;
        teamLogoApplier.Apply(team.Logo);
        teamNameLabel.text = team.Name;
        teamRankSprite.spriteName = ShortTeam.GetTeamRankIconName(team, settings);
        teamPointsLabel.text = teamEventStatsItem.Points.ToString();

        // Each user background root is shown only for the player's own team, and each non-user
        // root only for the others.
        var isUserTeam = team.Id == settings.Profile.TeamId;

        for (int userTeamBackgroundRootIndex = 0; userTeamBackgroundRootIndex < userTeamBackgroundRoots.Length; userTeamBackgroundRootIndex++)
        {
            userTeamBackgroundRoots[userTeamBackgroundRootIndex].SetActive(isUserTeam);
        }

        for (int notUserTeamBackgroundRootIndex = 0; notUserTeamBackgroundRootIndex < notUserTeamBackgroundRoots.Length; notUserTeamBackgroundRootIndex++)
        {
            notUserTeamBackgroundRoots[notUserTeamBackgroundRootIndex].SetActive(!isUserTeam);
        }

        // Re-runs the row layout after the label and sprite contents change.
        layout.ForceExecute();
    }
}
