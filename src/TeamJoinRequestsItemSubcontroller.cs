/*
 * Fills one join request row from a TeamJoinPetition: name, car class level, rank icon and request
 * time. Init stores the petition, which JoinTeamRequest then exposes.
 */
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

public class TeamJoinRequestsItemSubcontroller : MonoBehaviour
{
    [SerializeField]
    private UILabel userNameLabel;
    [SerializeField]
    private CarClassLevelApplier carClassLevelApplier;
    [SerializeField]
    private UISprite userRankSprite;
    [SerializeField]
    private UILabel requestTimeLabel;
    [System.NonSerialized]
    private TeamJoinPetition joinTeamRequest;

    public TeamJoinPetition JoinTeamRequest
    {
        get { return joinTeamRequest; }
    }

    public void Init(TeamJoinPetition joinTeamRequest)
    {
        this.joinTeamRequest = joinTeamRequest;
        RefreshView();
    }

    private void RefreshView()
    {
        userNameLabel.text = joinTeamRequest.Username;
        carClassLevelApplier.Apply(joinTeamRequest.Level);
        // The petition's rank icon is used only when both league and league level were set in the
        // message; otherwise the initial rank's icon is shown.
        userRankSprite.spriteName = joinTeamRequest.__isset.playerLeague && joinTeamRequest.__isset.playerLeagueLevel
            ? LeagueLevelRating.GetUserRankIconName(joinTeamRequest.PlayerLeague, joinTeamRequest.PlayerLeagueLevel)
            : LeagueLevelRating.Initial().IconName;
        requestTimeLabel.text = DateUtils.FormatSmartFullDate(joinTeamRequest.PetitionTime, false);
    }
}
