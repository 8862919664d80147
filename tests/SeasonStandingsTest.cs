using System.Reflection;
using NUnit.Framework;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The season standings open on the season running now (its name, month, time left, the
/// racers by their points with the player's row), and the previous-season button switches to the season before,
/// which is over.
/// </summary>
public class SeasonStandingsTest : StartedGame
{
	static T Field<T>(object screen, string name)
	{
		return (T)screen.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(screen);
	}

	[Test]
	public void CurrentSeasonThenThePreviousOne()
	{
		DependencyInjector.Resolve<LoginManager>().RegisterPlayerAndLogin(null);
		Engine.Run(2f);
		var seasons = DependencyInjector.Resolve<SeasonManager>();
		Assert.IsTrue(seasons.HasSeason);
		int number = seasons.Season.SeasonNumber;

		var screen = DependencyInjector.Resolve<UIManager>().Open<SeasonStandingLeaderboardScreen>();
		Engine.Run(2f);
		Assert.AreEqual(seasons.GetSeasonNameNumber(seasons.Season), Field<Text>(screen, "headerNameNumberText").text);
		StringAssert.EndsWith(" " + number, Field<Text>(screen, "headerNameNumberText").text);
		Assert.AreEqual(Settings.CurrentServerTime.ToUniversalTime().Year.ToString(), Field<Text>(screen, "headerNameYearText").text);
		Assert.IsTrue(Field<GameObject>(screen, "headerPrefixTimeLeftRoot").activeSelf);
		Assert.Greater(Field<Timer>(screen, "headerTimeLeftTimer").SecondsLeft, 0);
		StringAssert.IsMatch(@"^\d+:\d\d:\d\d$", Field<Text>(screen, "headerTimeLeftText").text);
		var list = Field<SeasonLeaderboardList>(screen, "list");
		// Nine other racers with their points, the player (no season points offline) last.
		StringAssert.StartsWith("10. " + Settings.Profile.Username + " 0", Field<Text>(list, "playerRow").text);
		Transform rows = Field<Transform>(list, "rowsParent");
		Assert.AreEqual(10, rows.childCount);
		StringAssert.StartsWith("1. Racer ", rows.GetChild(0).GetComponent<Text>().text);
		Assert.IsTrue(Field<GameObject>(screen, "previousSeasonButtonRoot").activeSelf);
		Assert.IsFalse(Field<GameObject>(screen, "currentSeasonButtonRoot").activeSelf);

		Field<Button>(screen, "previousSeasonButton").onClick.Invoke();
		Engine.Run(2f);
		StringAssert.EndsWith(" " + (number - 1), Field<Text>(screen, "headerNameNumberText").text);
		Assert.IsFalse(Field<GameObject>(screen, "headerPrefixTimeLeftRoot").activeSelf);
		Assert.AreEqual("labelSeasonOver".Localize(), Field<Text>(screen, "headerTimeLeftText").text);
		Assert.IsTrue(Field<GameObject>(screen, "currentSeasonButtonRoot").activeSelf);
		Assert.IsFalse(Field<GameObject>(screen, "previousSeasonButtonRoot").activeSelf);
	}

	[Test]
	public void RankingsFromTheMapShowTheLeaderboardAnswer()
	{
		var uiManager = NewPlayerInTheGarage();
		uiManager.GetScreen<VMGarageMain>().Map();
		Engine.Run(6f);
		uiManager.GetScreen<MapMainScreenController>().Rankings();
		Engine.Run(1f);
		var rankings = uiManager.GetScreen<VMLeaderboard>();
		Assert.IsNotNull(rankings);
		// The offline leaderboard answer is an empty board: no rows but the template.
		Assert.AreEqual(0, N2ORootContext.GetContext<NDataLeaderboard>().Entries.Count);
		Assert.AreEqual(1, rankings.transform.Find("Leaderboard/Board/BoardPanel").childCount);
		rankings.OnBackPressed();
		Engine.Run(1f);
		Assert.IsNull(uiManager.GetScreen<VMLeaderboard>());
	}
}
