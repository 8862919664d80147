/*
 * Builds the drift pre-race screen: it requests the drift leaderboard, fills a snapping scroll
 * list with one row per entry, and shows the player's rank and best score. The player's row is
 * tracked in playerElement. When that row scrolls out of view, Update shows a pinned copy of it at
 * the top or bottom edge, whichever is nearer. The two buttons either start a drift race or open
 * the garage.
 */
using System;
using RalnoRen;
using UnityEngine;
using UnityEngine.UI;
using EventType = EVTELIX.Network.Thrift.Model.EventType;
using LeaderboardEntry = EVTELIX.Network.Thrift.Model.LeaderboardEntry;
using DriftLeadeboard = EVTELIX.Network.Thrift.Model.DriftLeadeboard;
using DriftLeaderboardResponse = EVTELIX.Network.Thrift.Model.DriftLeaderboardResponse;
using RaceTrack = EVTELIX.Network.Thrift.Model.RaceTrack;

public class DriftBriefingScreen : PlanimatedScreen
{
    [SerializeField]
    private SnapList scrollMenu;
    [SerializeField]
    private DriftLeaderboardElement elementPrefab;
    [SerializeField]
    private Text bestScoreText;
    [SerializeField]
    private Text positionText;
    [SerializeField]
    private Text mapName;
    [SerializeField]
    private GameObject changeCarGo;
    [SerializeField]
    private GameObject startRaceGo;
    [SerializeField]
    private GameObject TopPlayerElement;
    [SerializeField]
    private GameObject BottomPlayerElement;


    [Inject]
    private LeaderboardManager leaderboardManager;
    /// <summary>
    /// Row of the local player in the scroll list. It stays null until a received entry is
    /// recognised as the player's, and when several rows match, the last one added wins.
    /// </summary>
    private RectTransform playerElement;

    public void Init()
    {
        // The check below reads playerElement as it stands once this request call returns. If no
        // player row exists by then, dashes are shown in place of rank and score. Otherwise that
        // row becomes the selected item.
        leaderboardManager.GetDriftLeaderBoard(FillLeaderboard);
        if (playerElement == null)
        {
            positionText.text = "--/--";
            bestScoreText.text = "--/--";
        }
        else
        {
            SelectedItem = playerElement.GetComponent<Button>();
        }
    }

    void Update()
	{
        // With no player row there is nothing to pin, so both pinned copies keep their current
        // state.
        if(playerElement == null)
            return;
	    // While the player's own row is visible inside the scroll rect, both pinned copies are
	    // hidden so the player is not shown twice.
	    var contains = scrollMenu.ScrollRect.ContainsObject(playerElement);
	    if (contains)
	    {
            TopPlayerElement.SetActive(false);
            BottomPlayerElement.SetActive(false);
            return;
	    }

	    // The pinned copy on the side nearer to the player's row is shown. If both distances are
	    // exactly equal, neither comparison holds and both copies are hidden.
	    float t = Vector3.Distance(playerElement.transform.position, TopPlayerElement.transform.position);
	    float b = Vector3.Distance(playerElement.transform.position, BottomPlayerElement.transform.position);
	    TopPlayerElement.SetActive(t < b);
        BottomPlayerElement.SetActive(b < t);
	}


    private void FillLeaderboard(DriftLeaderboardResponse response)
    {
        DriftLeadeboard leaderboard = response.Leaderboard;
        // An empty or missing top list returns before anything is added, so the player's entry is
        // skipped too and the list is not realigned.
        if (leaderboard.TopEntries == null || leaderboard.TopEntries.Count < 1)
            return;

        foreach (var entry in leaderboard.TopEntries)
        {
            AddElement(entry);
        }

        if (leaderboard.PlayerEntry != null)
        {
            // Passing true marks this row as the player's even when its UserId would not match the
            // profile.
            this.AddElement(leaderboard.PlayerEntry, true);
        }

        UpdateSnapList();
    }

    private void UpdateSnapList()
    {
        // Rows are aligned first so that snapping uses their final positions. The list centres on
        // the player's row if there is one, or else snaps to its start when it has any rows.
        scrollMenu.Align();

        if (playerElement != null)
            scrollMenu.SnapCenter(playerElement);
        else if (scrollMenu.Scroll.content.childCount > 0)
            scrollMenu.SnapToMinBound();
    }

    void AddElement(LeaderboardEntry entry, bool isPlayer = false)
    {
        var instance = GameObject.Instantiate(elementPrefab);
        // The suffix is the child count before this row is parented, so the rows are numbered 0,
        // 1, 2… in the order they are added.
        instance.name = elementPrefab.name + "-" + scrollMenu.ContentRoot.childCount;
        var prefabTransform = instance.GetComponent<RectTransform>();

        prefabTransform.SetParent(scrollMenu.ContentRoot, false);

		// A top-list entry whose UserId equals the profile's Id also counts as the player, even
		// when the caller passed false.
		isPlayer = isPlayer || entry.UserId == settings.Profile.Id;
        if (isPlayer)
        {
            playerElement = prefabTransform;
            SetupPlayerInfo(entry);
        }

        instance.Init(entry, isPlayer);

    }

    void SetupPlayerInfo(LeaderboardEntry playerEntry)
    {
        // Rank is shown one higher than stored, so an entry with Rank 0 is displayed as "1".
        this.positionText.text = (playerEntry.Rank + 1).ToString();
        this.bestScoreText.text = new Fint(playerEntry.TotalScore).ToString();

        // Both pinned copies get the same entry, so whichever one Update shows matches the
        // player's row.
        var se = this.TopPlayerElement.GetComponent<DriftLeaderboardElement>();
        se.Init(playerEntry, true);

        se = this.BottomPlayerElement.GetComponent<DriftLeaderboardElement>();
        se.Init(playerEntry, true);
    }

    public void OnRacePressed()
    {
        // The drift event type is recorded as the last one played before the race on the Dock
        // track loads.
        settings.Profile.CrossSessionData.LastPlayedEventType = (int)EventType.Drift;
        uiManager.LoadRace<DriftRace>(RaceTrack.Dock);
    }

    public void OnChangeCarPressed()
    {
        uiManager.LoadScene(SceneName.Garage);
    }
}
