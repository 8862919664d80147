using System.Collections.Generic;
using System.Linq;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A season's standings: a row for each racer (place, name, season points, a mark when the place
/// improved, and the prize the place wins), and the player's own row below them.
/// </summary>
public class SeasonLeaderboardList : MonoBehaviour
{
	[SerializeField]
	private Text rowTemplate;

	[SerializeField]
	private Transform rowsParent;

	[SerializeField]
	private Text playerRow;

	private readonly List<Text> rows = new List<Text>();

	public void Init(IList<PlacePrize> placePrizes, SeasonLeaderboard leaderboard)
	{
		foreach (Text row in rows)
		{
			Destroy(row.gameObject);
		}
		rows.Clear();
		rowTemplate.gameObject.SetActive(false);

		if (leaderboard.Leaderboard != null)
		{
			foreach (LeaderboardEntry entry in leaderboard.Leaderboard)
			{
				Text row = Instantiate(rowTemplate, rowsParent);
				row.gameObject.SetActive(true);
				row.text = RowText(entry, placePrizes);
				rows.Add(row);
			}
		}

		playerRow.gameObject.SetActive(leaderboard.Player != null);
		if (leaderboard.Player != null)
		{
			playerRow.text = RowText(leaderboard.Player, placePrizes);
		}
	}

	/// <summary>
	/// For example "1. Ann 120 ▲ +100 gold": the prize is that of the first place group the rank
	/// falls in.
	/// </summary>
	private static string RowText(LeaderboardEntry entry, IList<PlacePrize> placePrizes)
	{
		string text = entry.Rank + ". " + entry.Name + " " + entry.SeasonPoints;
		if (entry.__isset.rankImproved && entry.RankImproved)
		{
			text += " ▲";
		}
		PlacePrize placePrize = placePrizes == null || entry.Rank < 1 ? null
			: placePrizes.Where(p => entry.Rank <= p.Place).OrderBy(p => p.Place).FirstOrDefault();
		if (placePrize != null && placePrize.Prize != null)
		{
			if (placePrize.Prize.PremiumFunds > 0)
				text += " +" + placePrize.Prize.PremiumFunds + " " + "labelGold".Localize();
			if (placePrize.Prize.Amount > 0)
				text += " +" + placePrize.Prize.Amount + " " + "labelCash".Localize();
		}
		return text;
	}
}
