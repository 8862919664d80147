using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// The team tournament as the team member's car stands in it: the event entered (or that none
/// is), the day, the time to the next start and the day's figures.
/// </summary>
public class VMTeamEvents : DeprecatedViewModelAbstract
{
	[Inject]
	private GameEventManager gameEventManager;

	[SerializeField]
	private UILabel eventNameLabel;

	[SerializeField]
	private UILabel dayLabel;

	[SerializeField]
	private UILabel timerLabel;

	[SerializeField]
	private UILabel teamsLabel;

	[SerializeField]
	private UILabel participantsLabel;

	[SerializeField]
	private UILabel pointsLabel;

	[SerializeField]
	private GameObject notAssignedGO;

	private TeamEventInfoModel teamEvent;

	protected override void OnStart()
	{
		var model = gameEventManager.GameEventsList.GetGameEventData(EventType.TEAM_TOURNAMENT, false) as GameTeamEventModel;
		teamEvent = model != null ? model.TeamEvent : new TeamEventInfoModel();
		eventNameLabel.text = teamEvent.Name;
		notAssignedGO.SetActive(!teamEvent.IsAssigned);
		dayLabel.text = ("TeamEvent_" + (TeamEventStage)(teamEvent.CurrentDay - 1)).Localize();
		teamsLabel.text = teamEvent.TeamsCount.ToString();
		participantsLabel.text = teamEvent.ParticipantsCount.ToString();
		pointsLabel.text = teamEvent.PointsCollected.ToString();
		UpdateTimer();
	}

	private void UpdateTimer()
	{
		timerLabel.text = teamEvent.StartTime > 0 ? DateUtils.GetTimeLeft(teamEvent.StartTime, settings.CurrentServerTimeInt) : string.Empty;
	}

	protected override void Update()
	{
		base.Update();
		if (teamEvent != null)
		{
			UpdateTimer();
		}
	}

	public override void OnBackPressed()
	{
		CloseScreen(null);
	}
}
