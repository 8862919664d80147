/*
 * Fills one leaderboard row from an entry, leaving a cell blank or empty when its isset flag is
 * off.
 */
using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using UnityEngine.UI;

public class SeasonTileLeaderboardEntryController : MonoBehaviour
{
    [Inject] private SpriteManager spriteManager;
    [SerializeField] private Image countryImage;
    [SerializeField] private Text rankText;
    [SerializeField] private Text nameText;
    [SerializeField] private Text teamOrClanNameText;
    [SerializeField] private Text seasonPointsText;
    
    public void Init(LeaderboardEntry entry)
    {
        DependencyInjector.Inject(this);

        countryImage.sprite = entry.__isset.countryId ? spriteManager.GetCountryIcon(entry.CountryId) : null;
        rankText.text = entry.__isset.rank ? entry.Rank.ToString() : string.Empty;
        nameText.text = entry.Name ?? string.Empty;
        // Shows the team name when set, else a localized label looked up by the key "clan" plus
        // the clan id (ClanId 7 gives key "clan7"), else the not-a-clan-member label.
        teamOrClanNameText.text = entry.__isset.teamName ? 
            entry.TeamName ?? string.Empty : (entry.__isset.clanId ? ("clan" + entry.ClanId).Localize() : "labelNotAClanMember".Localize());
        seasonPointsText.text = entry.__isset.seasonPoints ? "ª" + entry.SeasonPoints : string.Empty;
    }
}
