using System.Linq;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// The team tournament entry of the map: a GameEventModel with the tournament's own state
/// (TeamEvent). The server's event is the day the player's car is entered in; before that the
/// entry stands for the team's registration.
/// </summary>
public class GameTeamEventModel : GameEventModel
{
	/// <summary>
	/// Seconds the briefing waits before it asks again while the server is between two days.
	/// </summary>
	private const int IntermediateStateDelay = 20;

	public TeamEventInfoModel TeamEvent { get; private set; }

	public GameTeamEventModel()
	{
		TeamEvent = new TeamEventInfoModel();
	}

	/// <summary>
	/// The entry of a team member whose car the server has not entered yet; without a
	/// registration response (null) nothing is known of the team's events.
	/// </summary>
	public GameTeamEventModel(TeamEventRegisterResponse registration) : base(EventType.TEAM_TOURNAMENT, false)
	{
		TeamEvent = new TeamEventInfoModel();
		if (registration != null)
		{
			UpdateFromRegisterResponse(registration);
		}
	}

	public override void UpdateData(GameEvent gameEvent)
	{
		base.UpdateData(gameEvent);

		var settings = DependencyInjector.Resolve<EVTELIX.Settings>();
		int now = settings.CurrentServerTimeInt;
		TeamTournamentInfo info = gameEvent.TeamEventInfo;
		bool started = now >= info.StartTime;
		TeamEvent = new TeamEventInfoModel
		{
			Name = GameEventManager.GetTeamEventName(gameEvent.TeamEventRestrictions, settings) + "\n" + ("TeamEvent_" + gameEvent.TeamEventCurrentDay).Localize(),
			IsAssigned = true,
			IsStarted = started,
			IsServerInProgress = gameEvent.TeamTournamentInIntermediateState,
			RequireClasses = gameEvent.TeamEventRequireClasses,
			RequireCarId = gameEvent.TeamEventRequireCarId,
			StartTime = started ? info.NextDayStartTime : info.StartTime,
			CurrentDay = (int)gameEvent.TeamEventCurrentDay + 1,
			TeamsCount = gameEvent.TeamEventTeamsRegistered,
			ParticipantsCount = gameEvent.TeamEventUsersRegistered,
			MembersCount = gameEvent.TeamEventMembersRegistered,
			PointsCollected = gameEvent.CollectedTeamPoints,
			// A restriction message says more than the races left.
			RestRacesInfo = !string.IsNullOrEmpty(ErrorMessage) ? ErrorMessage
				: "labelTeamEventRestRaces".Localize(gameEvent.GetRestWinsCount(settings))
		};

		// Between two days no race is taken, and the timer runs to a new look shortly after.
		if (TeamEvent.IsServerInProgress)
		{
			IsRaceable = false;
			TeamEvent.StartTime = now + IntermediateStateDelay;
		}
	}

	/// <summary>
	/// The team's registration: the day it starts and, when the car is entered, the first event
	/// it is entered in.
	/// </summary>
	public void UpdateFromRegisterResponse(TeamEventRegisterResponse registration)
	{
		if (registration.__isset.restrictionError)
		{
			ErrorMessage = ("Restriction_" + registration.RestrictionError.ErrorCode).Localize();
		}

		TeamEvent = new TeamEventInfoModel
		{
			StartTime = registration.StartTime,
			CurrentDay = (int)(registration.__isset.teamEventStage ? registration.TeamEventStage : TeamEventStage.DAY_1) + 1,
			IsStarted = registration.__isset.teamEventStage,
			IsServerInProgress = registration.TeamTournamentInIntermediateState,
			Assignable = registration.__isset.teamEventsRegistrationInfo
		};

		if (!TeamEvent.Assignable)
		{
			return;
		}
		TeamEventRegistrationInfo entered = registration.TeamEventsRegistrationInfo.FirstOrDefault(info => info.IsRegistered);
		if (entered == null)
		{
			return;
		}
		var settings = DependencyInjector.Resolve<EVTELIX.Settings>();
		TeamEvent.Name = GameEventManager.GetTeamEventName(entered.Restrictions, settings);
		TeamEvent.IsAssigned = true;
		TeamEvent.TeamsCount = entered.Teams;
		TeamEvent.ParticipantsCount = entered.Users;
		TeamEvent.MembersCount = entered.TeamMembers;
		TeamEvent.RestRacesInfo = "labelRacesToNextLevel".Localize();
		if (entered.Restrictions != null)
		{
			TeamEvent.RequireCarId = entered.Restrictions.CarModel;
			TeamEvent.RequireClasses = entered.Restrictions.CarClassTiers != null ? entered.Restrictions.CarClassTiers.ToList() : null;
		}
	}
}
