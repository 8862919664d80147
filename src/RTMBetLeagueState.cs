using System;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One state of the realtime bet event's league view (the league under way, the completed one, the
/// one to come): it fills the briefing's league panel and the league's leaderboard from the league
/// and the event's status it is shown with.
/// </summary>
public abstract class RTMBetLeagueState : MonoBehaviour
{
	/// <summary>
	/// The briefing's league panel, shared by the states.
	/// </summary>
	[Serializable]
	public class LeagueData
	{
		public GameObject leagueInfoGO;
		public GameObject noLeagueInfoGO;
		public GameObject completedLeagueTimerGO;
		public Text activeLeagueTimer;
		public Text leagueNameLbl;
		public Text mainBtnText;
		public GameObject raceTextTipGO;
		public GameObject pointsFingerTipGO;
		public Text playerScore;
		public Button cupBtn;
	}

	[Inject]
	protected Settings settings;

	[SerializeField]
	protected LeagueData leagueData;

	protected RealtimeLeague league;

	/// <summary>
	/// The event's status: its entry fee among others.
	/// </summary>
	protected SimpleRealtimeStatusResponse eventModel;

	/// <summary>
	/// A league of teams rather than of racers.
	/// </summary>
	protected bool isTeamLeague;

	protected string leagueName;

	/// <summary>
	/// Shows the league: the view is cleared, then the briefing data and the leaderboard filled.
	/// </summary>
	public void Show(RealtimeLeague league, SimpleRealtimeStatusResponse eventModel, bool isTeamLeague)
	{
		DependencyInjector.Inject(this);
		this.league = league;
		this.eventModel = eventModel;
		this.isTeamLeague = isTeamLeague;
		ClearView();
		FillBriefingData();
		FillLeaderboard();
	}

	public abstract void FillBriefingData();

	public abstract void ClearView();

	protected abstract void FillLeaderboard();
}
