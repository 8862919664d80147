using System;
using System.Globalization;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// The season running now, as the server last told it, and the names and time left shown for a
/// season.
/// </summary>
public class SeasonManager
{
    [Inject]
    private Settings settings;

    [Inject]
    private EVTELIX.Network.Client client;

    private int? previousSeasonId;

    /// <summary>
    /// The season running now; null between seasons or before the first status.
    /// </summary>
    public Season Season { get; private set; }

    public bool HasSeason
    {
        get { return Season != null; }
    }

    /// <summary>
    /// The season screen reads the season running now: it is asked for once the manager is made.
    /// </summary>
    private void PostConstruct()
    {
        UpdateStatus(null, e => DependencyInjector.Resolve<ErrorHandler>().Handle(e));
    }

    /// <summary>
    /// Asks the server which season runs now. The last season known to have run before stays
    /// known between seasons.
    /// </summary>
    public void UpdateStatus(Action onSuccess, Action<Exception> onFailure)
    {
        client.SeasonStatus(response =>
        {
            Season = response.__isset.season ? response.Season : null;
            if (Season != null && Season.__isset.previousSeasonId)
            {
                previousSeasonId = Season.PreviousSeasonId;
            }
            onSuccess.Fire();
        }, onFailure);
    }

    /// <summary>
    /// The id of the season before the current one (or of the last one, between seasons); null
    /// when none is known.
    /// </summary>
    public int? GetPreviousSeasonId()
    {
        return previousSeasonId;
    }

    /// <summary>
    /// Seconds until the season ends; 0 once it has ended or when its end is unknown.
    /// </summary>
    public int GetSeasonTimeLeftInSeconds(Season season)
    {
        if (season == null || season.ActiveInterval == null || !season.ActiveInterval.__isset.ends)
        {
            return 0;
        }
        return Math.Max(0, season.ActiveInterval.Ends - settings.CurrentServerTimestamp);
    }

    /// <summary>
    /// "Season 12"; empty for a season without a number.
    /// </summary>
    public string GetSeasonNameNumber(Season season)
    {
        if (season == null || !season.__isset.seasonNumber)
        {
            return string.Empty;
        }
        return "labelSeason".Localize() + " " + season.SeasonNumber;
    }

    /// <summary>
    /// The season's number name, and the month and year it starts in (empty when its start is
    /// unknown).
    /// </summary>
    public void GetSeasonNames(Season season, out string number, out string month, out string year)
    {
        number = GetSeasonNameNumber(season);
        month = string.Empty;
        year = string.Empty;
        if (season != null && season.ActiveInterval != null && season.ActiveInterval.__isset.starts)
        {
            DateTime start = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(season.ActiveInterval.Starts);
            month = DateTimeFormatInfo.InvariantInfo.GetMonthName(start.Month);
            year = start.Year.ToString(CultureInfo.InvariantCulture);
        }
    }
}
