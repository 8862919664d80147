using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// The leader's settings of the team: its description; the type, style and member restriction
/// are sent as they are. Nothing changed, nothing is sent.
/// </summary>
public class TeamSettingsController : NguiScreenController
{
	[Inject]
	private TeamsManager teamsManager;

	[SerializeField]
	private UIInput descriptionInput;

	private Team team;

	public void Init(Team team)
	{
		this.team = team;
		descriptionInput.value = team.Description;
	}

	public void OnApplyPressed()
	{
		if (descriptionInput.value == team.Description)
		{
			CloseScreen();
			return;
		}
		InputLocked = true;
		teamsManager.TeamSaveSettings(settings.Profile, descriptionInput.value, team.Type, team.Style, team.MemberRestriction,
			saved => CloseScreen(), e => InputLocked = false);
	}

	public override void OnBackPressed()
	{
		CloseScreen();
	}
}
