using System.Linq;
using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;

/// <summary>
/// Jobs 32 and 33 through the start's own wiring: the team operations and the team chat, which the
/// offline client answers.
/// </summary>
public class TeamTests : StartedGame
{
	[Test]
	public void PlayerJoinsAnOpenTeamAndLeavesIt()
	{
		DependencyInjector.Resolve<LoginManager>().RegisterPlayerAndLogin(null);
		var teamsManager = DependencyInjector.Resolve<TeamsManager>();
		Team joined = null;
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
		Assert.IsFalse(after.Members.Any(m => m.UserId == Settings.Profile.Id));
	}

	[Test]
	public void GuestJoinsAnOpenTeamFromItsScreen()
	{
		DependencyInjector.Resolve<LoginManager>().RegisterPlayerAndLogin(null);
		UnityEngine.Engine.Run(2f);
		var uiManager = DependencyInjector.Resolve<UIManager>();
		uiManager.GetScreen<FirstCarController>().OnOkPressed();
		UnityEngine.Engine.Run(2f);
		var screen = VMTeamInfo.OpenAndInit(uiManager, 7);
		UnityEngine.Engine.Run(1f);

		screen.OnGuestJoinTeamPressed();
		UnityEngine.Engine.Run(1f);
		Assert.IsTrue(Settings.Profile.IsInTeam);
		Assert.AreEqual(7, Settings.Profile.TeamId);
		Assert.IsTrue(screen.HasTopPanelCustomButton);

		// The member writes to his team from its chat screen.
		screen.OnTeamChatPressed();
		UnityEngine.Engine.Run(1f);
		var chat = uiManager.GetScreen<VMTeamChat>();
		chat.GetComponentInChildren<UIInput>(true).value = "hello team";
		chat.SendChatMessage();
		UnityEngine.Engine.Run(1f);
		Assert.AreEqual("hello team", Settings.Profile.TeamChat.GetMessages(true).Single().MessageText);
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
		Assert.AreEqual(0, chat.NewMessagesCount);

		chat.TryRefreshChat(teamsManager, c => changed = c);
		Assert.IsFalse(changed);
	}
}
