/*
 * Shows the season standings leaderboard for either the current or the previous season, with a
 * button to switch between them. Each mode's server response is cloned and cached in a list
 * indexed by the enum value, so returning to a mode already loaded redraws from the cache without
 * a request. SetMode drives the flow: it requests data when the mode's slot is empty, and
 * otherwise redraws. The success callback fills the slot and calls SetLeaderboard, which fades the
 * list out, rebuilds the header, buttons and list, and fades back in. A failed request or a
 * missing season id closes the screen.
 */
using System;
using System.Collections.Generic;
using EVTELIX.Network.Thrift;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using UnityEngine.UI;

public class SeasonStandingLeaderboardScreen : PlanimatedScreen
{
    private enum ScreenMode
    {
        CurrentSeason,
        PreviousSeason
    }

    [Inject] private SeasonManager seasonManager;
    [Inject] private LeaderboardManager leaderboardManager;
    [SerializeField] private Text headerNameNumberText;
    [SerializeField] private Text headerNameMonthText;
    [SerializeField] private Text headerNameYearText;
    [SerializeField] private Text headerTimeLeftText;
    [SerializeField] private Timer headerTimeLeftTimer;
    [SerializeField] private GameObject headerPrefixTimeLeftRoot;
    [SerializeField] private GameObject previousSeasonButtonRoot;
    [SerializeField] private Button previousSeasonButton;
    [SerializeField] private Text previousSeasonButtonText;
    [SerializeField] private GameObject currentSeasonButtonRoot;
    [SerializeField] private Button currentSeasonButton;
    [SerializeField] private Text currentSeasonButtonText;
    [SerializeField] private string listFadeInAnimationName;
    [SerializeField] private string listFadeOutAnimationName;
    [SerializeField] private SeasonLeaderboardList list;

    private ScreenMode mode;
    [NonSerialized] private List<SeasonLeaderboardResponse> leaderboardResponses;
    
    protected override void OnAwake()
    {
        mode = ScreenMode.CurrentSeason;
        // Holds one null slot per ScreenMode value, two in all, so (int)mode indexes it directly;
        // a null slot marks a mode not yet loaded.
        leaderboardResponses = new List<SeasonLeaderboardResponse>(new SeasonLeaderboardResponse[Enum.GetNames(typeof(ScreenMode)).Length]);
        ClearHeader();
        ClearButtons();
    }

    protected override void OnShow()
    {
        // The mode from the last showing is reused; if its response is cached and the mode is
        // unchanged, SetMode redraws nothing and the earlier content stays.
        SetMode(mode);
    }

    private bool IsCurrentSeasonMode()
    {
        return mode == ScreenMode.CurrentSeason;
    }

    private bool IsPreviousSeasonMode()
    {
        return mode == ScreenMode.PreviousSeason;
    }

    private void SetMode(ScreenMode screenMode)
    {
        var oldMode = mode;
        mode = screenMode;
        
        var response = leaderboardResponses[(int) mode];
        if (response == null)
        {
            // An empty slot triggers a request even when the mode has not changed; a filled slot
            // is redrawn only when the mode actually changes.
            LoadLeaderboard();
        }
        else if (mode != oldMode)
        {
            SetLeaderboard(response);
        }
    }

    private void LoadLeaderboard()
    {
        var seasonId = GetSeasonId();
        if (seasonId == null)
        {
            CloseScreen();
            return;
        }
        
        // Stops any running header countdown before the new request goes out.
        headerTimeLeftTimer.StopAndClear();

        leaderboardManager.GetSeasonStandingLeaderboard(
            seasonId.Value, 
            OnGetLeaderboardSuccess, 
            OnGetLeaderboardFailure,
            true
        );
    }

    private void OnGetLeaderboardSuccess(SeasonLeaderboardResponse response, bool cached)
    {
        // The clone, not the received object, is cached and drawn, so the flag edits InitList
        // makes later land on the clone.
        var resp = response.Clone();
        
        leaderboardResponses[(int)mode] = resp;
        SetLeaderboard(resp);
    }

    private void OnGetLeaderboardFailure()
    {
        CloseScreen();
    }

    private void SetLeaderboard(SeasonLeaderboardResponse response)
    {
        Season season;
        switch (mode)
        {
            case ScreenMode.CurrentSeason:
                // Current mode prefers the manager's live season and falls back to one rebuilt
                // from the response; previous mode always rebuilds from the response.
                season = seasonManager.Season ?? CreateSeason(response);
                break;
            case ScreenMode.PreviousSeason:
                season = CreateSeason(response);
                break;
            default:
                season = null;
                break;
        }

        if (season == null)
        {
            CloseScreen();
            return;
        }
        
        // Header, buttons and list are rebuilt inside the fade-out callback, so the content
        // changes while hidden before the fade-in plays.
        Planimator.Play(listFadeOutAnimationName, delegate
        {
            InitHeader(season);
            InitButtons();
            InitList(response.PlacePrizes, response.Leaderboard);
            
            Planimator.Play(listFadeInAnimationName);
        });
    }

    private void ClearHeader()
    {
        headerNameNumberText.text = string.Empty;
        headerNameMonthText.text = string.Empty;
        headerNameYearText.text = string.Empty;
        headerPrefixTimeLeftRoot.SetActive(false);
        headerTimeLeftText.text = string.Empty;
        headerTimeLeftTimer.StopAndClear();
    }

    private void InitHeader(Season season)
    {
        ClearHeader();

        string seasonNameNumber, seasonNameMonth, seasonNameYear;
        seasonManager.GetSeasonNames(
            season, 
            out seasonNameNumber,
            out seasonNameMonth,
            out seasonNameYear
        );
        
        headerNameNumberText.text = seasonNameNumber;
        headerNameMonthText.text = seasonNameMonth.ToUpper();
        headerNameYearText.text = seasonNameYear.ToUpper();
        
        // The timer counts down the seconds left. On expiry it reloads for whichever mode is
        // active then.
        var seasonTimeLeftInSeconds = seasonManager.GetSeasonTimeLeftInSeconds(season);
        if (seasonTimeLeftInSeconds > 0)
        {
            headerPrefixTimeLeftRoot.SetActive(true);
            headerTimeLeftTimer.Init(
                seasonTimeLeftInSeconds,
                () => LoadLeaderboard()
            );
        }
        else
        {
            // The season-over label appears only when the season has a number name; otherwise the
            // time text stays empty as ClearHeader left it.
            headerTimeLeftText.text = !string.IsNullOrEmpty(seasonNameNumber) ? "labelSeasonOver".Localize() : string.Empty;
        }
    }

    private void ClearButtons()
    {
        previousSeasonButtonRoot.SetActive(false);
        currentSeasonButtonRoot.SetActive(false);
    }

    private void InitButtons()
    {
        ClearButtons();
        
        var season = seasonManager.Season;
        // The previous-season button needs current mode and a live season with previousSeasonId
        // set; the current-season button shows only in previous mode, so at most one button is
        // visible.
        var previousSeasonButtonActive = IsCurrentSeasonMode() && season != null && season.__isset.previousSeasonId;
        var previousSeason = previousSeasonButtonActive ? 
            CreatePreviousSeason(season) : null;

        InitButton(previousSeasonButtonRoot, previousSeasonButtonActive, previousSeasonButton,
            OnPreviousSeasonButtonClick, previousSeasonButtonText, previousSeason);
        InitButton(currentSeasonButtonRoot, IsPreviousSeasonMode(), currentSeasonButton, 
            OnCurrentSeasonButtonClick, currentSeasonButtonText, season);
    }

    private void InitButton(GameObject root, bool active, Button button, 
        UnityEngine.Events.UnityAction onClick, Text text, Season season)
    {
        // Removing the listener first keeps repeated InitButtons calls from stacking duplicate
        // handlers; it is removed even when the button ends up hidden.
        button.onClick.RemoveListener(onClick);
        
        root.SetActive(active);
        if (!root.activeSelf)
        {
            return;
        }

        text.text = seasonManager.GetSeasonNameNumber(season);
        button.onClick.AddListener(onClick);
    }

    private void InitList(IList<PlacePrize> placePrizes, SeasonLeaderboard leaderboard)
    {
        // Rank-improvement flags are cleared for previous-season data and for current mode without
        // a live season, leaving no improvement markers in those views.
        if (IsPreviousSeasonMode() ||
            IsCurrentSeasonMode() && !seasonManager.HasSeason)
        {
            // no data about season change
            if (leaderboard.Player != null)
            {
                leaderboard.Player.__isset.rankImproved = false;
            }
            
            var entries = leaderboard.Leaderboard; 
            if (entries != null && entries.Count > 0)
            {
                foreach (var entry in entries)
                {
                    entry.__isset.rankImproved = false;
                }
            }
        }
        
        list.Init(placePrizes, leaderboard);
    }

    private void OnPreviousSeasonButtonClick()
    {
        SetMode(ScreenMode.PreviousSeason);
    }

    private void OnCurrentSeasonButtonClick()
    {
        SetMode(ScreenMode.CurrentSeason);
    }

    private int? GetSeasonId()
    {
        if (IsCurrentSeasonMode())
        {
            // Without a live season, current mode loads the season whose id GetPreviousSeasonId
            // returns.
            return seasonManager.HasSeason ? 
                seasonManager.Season.SeasonId : 
                seasonManager.GetPreviousSeasonId();
        }
        
        var season = seasonManager.Season;
        // Previous mode needs previousSeasonId set on the live season; otherwise it returns null,
        // which makes LoadLeaderboard close the screen.
        return IsPreviousSeasonMode() && season.__isset.previousSeasonId ? 
            season.PreviousSeasonId : 
            (int?) null;
    }

    private static Season CreateSeason(SeasonLeaderboardResponse response)
    {
        // Builds a Season holding only the number, interval and prizes the response carries;
        // SeasonId stays unset.
        var season = new Season();
        
        if (response.__isset.seasonNumber)
        {
            season.SeasonNumber = response.SeasonNumber;
        }
        
        if (response.ActiveInterval != null)
        {
            season.ActiveInterval = response.ActiveInterval;
        }

        if (response.PlacePrizes != null)
        {
            season.PlacePrizes = response.PlacePrizes;
        }
        
        return season;
    } 
    
    private static Season CreatePreviousSeason(Season season)
    {
        // Copies only the previous id and number; InitButtons uses the result to label the
        // previous-season button.
        var previousSeason = new Season();

        if (season.__isset.previousSeasonId)
        {
            previousSeason.SeasonId = season.PreviousSeasonId;
        }

        if (season.__isset.previousSeasonNumber)
        {
            previousSeason.SeasonNumber = season.PreviousSeasonNumber;
        }
        
        return previousSeason;
    }
}
