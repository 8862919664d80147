using UnityEngine;

/// <summary>
/// The player's promotion to a new league after a race: the league's title in its colour, as the
/// race's results (NDataResults) learnt them from the profile update. OK closes it.
/// </summary>
public class LeaguePromotionController : NguiScreenController
{
	[SerializeField]
	protected UILabel leagueLabel;

	protected override void OnStart()
	{
		NDataResults results = N2ORootContext.GetContext<NDataResults>();
		leagueLabel.text = results.LeagueTitle;
		leagueLabel.color = results.LeagueColor;
	}

	public void OnOkPressed()
	{
		CloseScreen();
	}
}
