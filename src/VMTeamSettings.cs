using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// View Model for team settings
/// </summary>
public class VMTeamSettings : DeprecatedViewModelAbstract
{
    /// <summary>
    /// Injected teams manager.
    /// </summary>
    [Inject]
    private TeamsManager teamsManager;
    /// <summary>
    /// Applies the team logo.
    /// </summary>
    [SerializeField]
    private TeamLogoApplier teamLogoApplier;
    /// <summary>
    /// Teams context data.
    /// </summary>
    private NDataTeams contextTeams;

    /// <summary>
    /// Called on awake.
    /// </summary>
    protected override void OnAwake()
    {
        contextTeams = N2ORootContext.GetContext<NDataTeams>();
        // MemberTeam and its Team must already be set when this screen wakes.
        teamLogoApplier.Apply(contextTeams.MemberTeam.Team.Logo);
    }

    /// <summary>
    /// Raised when back pressed.
    /// </summary>
    public override void OnBackPressed()
    {
        CloseScreen();
    }

    /// <summary>
    /// Applys the settings.
    /// </summary>
    public void ApplySettings()
    {
        if (IsSomethingChanged())
        {
            // The values sent come from MemberTeam, while ViewTeam is only the baseline that
            // IsSomethingChanged compares against.
            teamsManager.TeamSaveSettings(settings.Profile,
                                        contextTeams.MemberTeam.TeamDescription,
                                        contextTeams.MemberTeam.Restrictions.GetTeamType(),
                                        contextTeams.MemberTeam.Restrictions.GetTeamStyle(),
                                        contextTeams.MemberTeam.Restrictions.GetRestriction(),
                                        (Team team) => {
                                            // The context takes the team returned by the server
                                            // before the screen closes; on failure the screen
                                            // stays open.
                                            contextTeams.UpdateTeams(team);
                                            OnBackPressed();
                                        },
                                        (System.Exception exception) => {
                                        });
        }
        else
        {
            // Nothing changed, so the screen closes without a server call.
            OnBackPressed();
        }
    }

    /// <summary>
    /// Opens the teams edit restrictions.
    /// </summary>
    public void EditRestrictions()
    {
        uiManager.Open<VMTeamRequirements>(null);
    }

    /// <summary>
    /// Opens the teams requests.
    /// </summary>
    public void TeamRequests()
    {
        uiManager.Open<VMTeamRequests>(null);
    }

    /// <summary>
    /// Whether something has changed.
    /// </summary>
    /// <returns><c>true</c>, if something changed, <c>false</c> otherwise.</returns>
    private bool IsSomethingChanged()
    {
        NDataTeamFullInfo memberTeamInfo = contextTeams.MemberTeam;
        NDataTeamFullInfo viewTeamInfo = contextTeams.ViewTeam;

        // If either team is missing, nothing counts as changed, so ApplySettings closes the screen
        // without saving.
        if (memberTeamInfo == null || viewTeamInfo == null)
        {
            return false;
        }

        // Checks stop at the first difference; the member team's description must not be null
        // here, or Equals throws.
        if (!memberTeamInfo.TeamDescription.Equals(viewTeamInfo.TeamDescription))
        {
            return true;
        }

        if (!memberTeamInfo.Restrictions.GetTeamType().Equals(viewTeamInfo.Restrictions.GetTeamType()))
        {
            return true;
        }

        if (!memberTeamInfo.Restrictions.GetTeamStyle().Equals(viewTeamInfo.Restrictions.GetTeamStyle()))
        {
            return true;
        }

        if (!memberTeamInfo.Restrictions.GetRestriction().Equals(viewTeamInfo.Restrictions.GetRestriction()))
        {
            return true;
        }

        return false;
    }
}

/// <summary>
/// Definition of the team full restrictions class.
/// </summary>
struct TeamFullRestrictions
{
    public int TeamType;
    public int TeamStyle;
    public int UserClass;
    public bool IsCarTierStreet;
    public int UserRank;
    public int CarPoints;
}
