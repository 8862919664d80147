using System.Linq;
using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;

/// <summary>
/// Through the start's own wiring: the team operations and the team chat, which the
/// offline client answers.
/// </summary>
public class TeamTests : StartedGame
{
	[Test]
	public void PlayerJoinsAnOpenTeamAndLeavesIt()
	{
		// Registers and logs in without the start screens, so Settings.Profile is set before the
		// team calls.
		DependencyInjector.Resolve<LoginManager>().RegisterPlayerAndLogin(null);
		var teamsManager = DependencyInjector.Resolve<TeamsManager>();
		Team joined = null;
		// The join callback is read right after the call, so the offline client must answer within
		// it; the error handler returns false.
		teamsManager.TeamJoin(Settings.Profile, 7, null, team => joined = team, e => false);
		Assert.IsTrue(Settings.Profile.IsInTeam);
		Assert.AreEqual(7, Settings.Profile.TeamId);
		Assert.IsTrue(joined.Members.Any(m => m.UserId == Settings.Profile.Id));

		bool left = false;
		teamsManager.TeamLeave(Settings.Profile, 7, () => left = true);
		Assert.IsTrue(left);
		Assert.IsTrue(Settings.Profile.IsTeamFree);
		Team after = null;
		teamsManager.GetTeam(7, team => after = team);
		// The team fetched afresh no longer lists the player.
		Assert.IsFalse(after.Members.Any(m => m.UserId == Settings.Profile.Id));
	}

	[Test]
	public void PlayerFindsTeamsJoinsOneWritesInItsChatAndLeaves()
	{
		var uiManager = NewPlayerInTheGarage();
		uiManager.GetScreen<VMGarageMain>().Map();
		UnityEngine.Engine.Run(6f);
		uiManager.GetScreen<MapMainScreenController>().JoinTeam();
		UnityEngine.Engine.Run(1f);
		var search = uiManager.GetScreen<VMSearchTeam>();
		UnityEngine.Transform rows = search.transform.Find("Teams");
		// Rows are named from zero and teams from one: row Team 0 shows Team 1.
		Assert.AreEqual("Team 1", rows.Find("Team 0").GetComponent<UILabel>().text);

		// Nothing picked yet: nothing opens.
		search.OpenSelectedTeam();
		UnityEngine.Engine.Run(1f);
		Assert.IsNull(uiManager.GetScreen<TeamInfoController>());

		// Team 2 takes requests: the player becomes its candidate and takes the request back.
		rows.Find("Team 1").SendMessage("OnClick");
		search.OpenSelectedTeam();
		UnityEngine.Engine.Run(1f);
		uiManager.GetScreen<TeamInfoController>().OnGuestSendRequestPressed();
		UnityEngine.Engine.Run(1f);
		Assert.IsTrue(Settings.Profile.IsTeamCandidate);
		// Taking the request back asks for confirmation; the Alert's positive button confirms it,
		// and the team screen closes.
		uiManager.GetScreen<TeamInfoController>().OnGuestRejectRequestPressed();
		UnityEngine.Engine.Run(1f);
		uiManager.GetScreen<Alert>().OnPositivePressed();
		UnityEngine.Engine.Run(1f);
		Assert.IsTrue(Settings.Profile.IsTeamFree);
		Assert.IsNull(uiManager.GetScreen<TeamInfoController>());

		// Team 3 is open: the player joins and writes to it from its chat screen.
		search = uiManager.GetScreen<VMSearchTeam>();
		search.transform.Find("Teams/Team 2").SendMessage("OnClick");
		search.OpenSelectedTeam();
		UnityEngine.Engine.Run(1f);
		var screen = uiManager.GetScreen<TeamInfoController>();
		screen.OnGuestJoinTeamPressed();
		UnityEngine.Engine.Run(1f);
		Assert.IsTrue(Settings.Profile.IsInTeam);
		Assert.AreEqual(3, Settings.Profile.TeamId);
		Assert.IsTrue(screen.HasTopPanelCustomButton);
		screen.OnTeamChatPressed();
		UnityEngine.Engine.Run(1f);
		var chat = uiManager.GetScreen<VMTeamChat>();
		// The true argument finds the input even while it is inactive.
		chat.GetComponentInChildren<UIInput>(true).value = "hello team";
		chat.SendChatMessage();
		UnityEngine.Engine.Run(1f);
		Assert.AreEqual("hello team", Settings.Profile.TeamChat.GetMessages(true).Single().MessageText);
		chat.OnBackPressed();
		UnityEngine.Engine.Run(1f);

		screen.OnMemberLeaveTeamPressed();
		UnityEngine.Engine.Run(1f);
		uiManager.GetScreen<Alert>().OnPositivePressed();
		UnityEngine.Engine.Run(1f);
		Assert.IsTrue(Settings.Profile.IsTeamFree);
	}

	[Test]
	public void TheTeamScreenDrawsTheTeamOpenedOnItsOwnPanels()
	{
		var uiManager = NewPlayerInTheGarage();
		OpenTheMap();
		uiManager.GetScreen<MapMainScreenController>().JoinTeam();
		UnityEngine.Engine.Run(1f);
		var search = uiManager.GetScreen<VMSearchTeam>();
		search.transform.Find("Teams/Team 2").SendMessage("OnClick");
		search.OpenSelectedTeam();
		UnityEngine.Engine.Run(1f);
		// The screen is a copy of its prefab: its view record points at the copy's own panels.
		var screen = uiManager.GetScreen<TeamInfoController>();
		Assert.AreEqual("Team 3", screen.transform.Find("infoGuestRoot/infoGuestTeamNameLabel").GetComponent<UILabel>().text);
		screen.OnGuestJoinTeamPressed();
		UnityEngine.Engine.Run(1f);
		// Two members out of 30 once the player has joined.
		Assert.AreEqual("2/30", screen.transform.Find("infoMemberRoot/infoMemberTeamMembersLabel").GetComponent<UILabel>().text);
		// The member's boosters: the team's league gives no passive bonus yet.
		screen.OnMemberBoostersPressed();
		UnityEngine.Engine.Run(1f);
		Assert.AreEqual("+0%", uiManager.GetScreen<TeamBoostersController>().GetComponentInChildren<UILabel>().text);
	}

	[Test]
	public void MemberSendsAChatMessageAndReadsIt()
	{
		DependencyInjector.Resolve<LoginManager>().RegisterPlayerAndLogin(null);
		var teamsManager = DependencyInjector.Resolve<TeamsManager>();
		teamsManager.TeamJoin(Settings.Profile, 7, null, null, e => false);
		var chat = Settings.Profile.TeamChat;
		bool changed = false;
		chat.TrySendMessage("hello team", teamsManager, c => changed = c);
		Assert.IsTrue(changed);
		var messages = chat.GetMessages(true);
		Assert.AreEqual(1, messages.Count);
		Assert.AreEqual("hello team", messages[0].MessageText);
		// The sender's own message counts as read.
		Assert.AreEqual(0, chat.NewMessagesCount);

		chat.TryRefreshChat(teamsManager, c => changed = c);
		// A refresh with nothing new reports no change.
		Assert.IsFalse(changed);
	}
}
