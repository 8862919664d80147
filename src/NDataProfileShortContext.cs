/*
 * Holds the observable values behind a short player profile view and fills them from a
 * ShortProfile and an optional ShortTeam. Init first resets every value through ResettoDefault,
 * then SetContextValues derives the name, country, dates, race totals and rank, and either team or
 * clan details, using the injected settings and team logo library. The constructor has to run
 * injection before Init, because SetContextValues reads both injected services. ExpelTeamMember
 * and PromoteTeamMember pass the shown user's id and displayed name to callbacks that callers
 * assign. The TeamMemberCanBe flags computed during Init record whether the viewer may expel or
 * promote.
 */
using System;
using System.Linq;
using EZData;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using UnityEngine.UI;

public class NDataProfileShortContext : VMSocialScreenContext
{ 
    /// <summary>
    /// Provides the viewer's own profile and the game config, and is filled by the injection call
    /// in the constructor.
    /// </summary>
    [Inject]
    private Settings settings;

    /// <summary>
    /// Turns a team's logo data into a TeamLogoTextured in SetContextValues.
    /// </summary>
    [Inject]
    private TeamLogoLibrary teamLogoLib;

    /// <summary>
    /// Id of the profile currently shown, set by SetContextValues and reset to 0; the expel and
    /// promote callbacks receive it.
    /// </summary>
    public long shownUserId { get; private set; }

    /// <summary>
    /// Each value below follows one pattern: a readonly EZData Property exposed under a name ending
    /// in Property, plus a plain get/set wrapper that reads and writes the same Property, so both
    /// routes share one value.
    /// </summary>
    private readonly EZData.Property<bool> _privateIsTeamLeaderProperty = new Property<bool>();
    public EZData.Property<bool> IsTeamLeaderProperty
    {
        get { return _privateIsTeamLeaderProperty; }
    }
    public bool IsTeamLeader
    {
        get { return IsTeamLeaderProperty.GetValue(); }
        set { IsTeamLeaderProperty.SetValue(value); }
    }

    /// <summary>
    /// Assigned by callers and invoked only from ExpelTeamMember and PromoteTeamMember, with the
    /// shown user id and PlayerName.
    /// </summary>
    public Action<long, string> OnExpelTeamMember;
    public Action<long, string> OnPromoteTeamMember;

    /// <summary>
    /// Starts as true, but ResettoDefault sets it to false, so it reads true only before the first
    /// Init.
    /// </summary>
    private readonly EZData.Property<bool> privateIsTeamMemberProperty = new EZData.Property<bool>(true);
    public EZData.Property<bool> IsTeamMemberProperty
    {
        get { return privateIsTeamMemberProperty; }
    }
    public bool IsTeamMember
    {
        get { return IsTeamMemberProperty.GetValue(); }
        set { IsTeamMemberProperty.SetValue(value); }
    }

    private readonly EZData.Property<string> privatePlayerNameProperty = new EZData.Property<string>(string.Empty);
    public EZData.Property<string> PlayerNameProperty
    {
        get { return privatePlayerNameProperty; }
    }
    public string PlayerName
    {
        get { return PlayerNameProperty.GetValue(); }
        set { PlayerNameProperty.SetValue(value); }
    }

    /// <summary>
    /// "country_0" is also the reset value and stays in place when the profile has no country id.
    /// </summary>
    private readonly EZData.Property<string> privateCountrySpriteNameProperty = new EZData.Property<string>("country_0");
    public EZData.Property<string> CountrySpriteNameProperty
    {
        get { return privateCountrySpriteNameProperty; }
    }
    public string CountrySpriteName
    {
        get { return CountrySpriteNameProperty.GetValue(); }
        set { CountrySpriteNameProperty.SetValue(value); }
    }

    private readonly EZData.Property<string> privateRegistrationDateProperty = new EZData.Property<string>(string.Empty);
    public EZData.Property<string> RegistrationDateProperty
    {
        get { return privateRegistrationDateProperty; }
    }
    public string RegistrationDate
    {
        get { return RegistrationDateProperty.GetValue(); }
        set { RegistrationDateProperty.SetValue(value); }
    }

    private readonly EZData.Property<string> privateRacesWonProperty = new EZData.Property<string>(string.Empty);
    public EZData.Property<string> RacesWonProperty
    {
        get { return privateRacesWonProperty; }
    }
    public string RacesWon
    {
        get { return RacesWonProperty.GetValue(); }
        set { RacesWonProperty.SetValue(value); }
    }

    private readonly EZData.Property<string> privateWinRatioProperty = new EZData.Property<string>(string.Empty);
    public EZData.Property<string> WinRatioProperty
    {
        get { return privateWinRatioProperty; }
    }
    public string WinRatio
    {
        get { return WinRatioProperty.GetValue(); }
        set { WinRatioProperty.SetValue(value); }
    }

    /// <summary>
    /// Nullable, yet SetContextValues always assigns a level, defaulting to D.
    /// </summary>
    private readonly EZData.Property<CarClassLevel?> privateLicenseCarClassLevelProperty = new EZData.Property<CarClassLevel?>();
    public EZData.Property<CarClassLevel?> LicenseCarClassLevelProperty
    {
        get { return privateLicenseCarClassLevelProperty; }
    }
    public CarClassLevel? LicenseCarClassLevel
    {
        get { return LicenseCarClassLevelProperty.GetValue(); }
        set { LicenseCarClassLevelProperty.SetValue(value); }
    }

    private readonly EZData.Property<CarClassLevel?> privateTopRankCarClassLevelProperty = new EZData.Property<CarClassLevel?>();
    public EZData.Property<CarClassLevel?> TopRankCarClassLevelProperty
    {
        get { return privateTopRankCarClassLevelProperty; }
    }
    public CarClassLevel? TopRankCarClassLevel
    {
        get { return TopRankCarClassLevelProperty.GetValue(); }
        set { TopRankCarClassLevelProperty.SetValue(value); }
    }

    private readonly EZData.Property<string> privateRankIconProperty = new EZData.Property<string>(string.Empty);
    public EZData.Property<string> RankIconProperty
    {
        get { return privateRankIconProperty; }
    }
    public string RankIcon
    {
        get { return RankIconProperty.GetValue(); }
        set { RankIconProperty.SetValue(value); }
    }

    private readonly EZData.Property<string> privateRankPointsStringProperty = new EZData.Property<string>(string.Empty);
    public EZData.Property<string> RankPointsStringProperty
    {
        get { return privateRankPointsStringProperty; }
    }
    public string RankPointsString
    {
        get { return RankPointsStringProperty.GetValue(); }
        set { RankPointsStringProperty.SetValue(value); }
    }

    private readonly EZData.Property<int> privateClanPointsProperty = new EZData.Property<int>(0);
    public EZData.Property<int> ClanPointsProperty
    {
        get { return privateClanPointsProperty; }
    }
    public int ClanPoints
    {
        get { return ClanPointsProperty.GetValue(); }
        set { ClanPointsProperty.SetValue(value); }
    }

    private readonly EZData.Property<int> privateNextRankPointsProperty = new EZData.Property<int>(0);
    public EZData.Property<int> NextRankPointsProperty
    {
        get { return privateNextRankPointsProperty; }
    }
    public int NextRankPoints
    {
        get { return NextRankPointsProperty.GetValue(); }
        set { NextRankPointsProperty.SetValue(value); }
    }

    /// <summary>
    /// Progress through the current clan rank, computed only in the clan branch of
    /// SetContextValues.
    /// </summary>
    private readonly EZData.Property<float> privateRankProgressProperty = new EZData.Property<float>(0f);
    public EZData.Property<float> RankProgressProperty
    {
        get { return privateRankProgressProperty; }
    }
    public float RankProgress
    {
        get { return RankProgressProperty.GetValue(); }
        set { RankProgressProperty.SetValue(value); }
    }

    /// <summary>
    /// True until the first Init; ResettoDefault clears it, and only a clan without a team sets it
    /// again.
    /// </summary>
    private readonly EZData.Property<bool> privateIsClanMemberProperty = new EZData.Property<bool>(true);
    public EZData.Property<bool> IsClanMemberProperty
    {
        get { return privateIsClanMemberProperty; }
    }
    public bool IsClanMember
    {
        get { return IsClanMemberProperty.GetValue(); }
        set { IsClanMemberProperty.SetValue(value); }
    }

    private readonly EZData.Property<string> privateClanLogoProperty = new EZData.Property<string>(string.Empty);
    public EZData.Property<string> ClanLogoProperty
    {
        get { return privateClanLogoProperty; }
    }
    public string ClanLogo
    {
        get { return ClanLogoProperty.GetValue(); }
        set { ClanLogoProperty.SetValue(value); }
    }

    private readonly EZData.Property<string> privateTeamOrClanNameProperty = new EZData.Property<string>(string.Empty);
    public EZData.Property<string> TeamOrClanNameProperty
    {
        get { return privateTeamOrClanNameProperty; }
    }
    public string TeamOrClanName
    {
        get { return TeamOrClanNameProperty.GetValue(); }
        set { TeamOrClanNameProperty.SetValue(value); }
    }

    private readonly EZData.Property<TeamLogoTextured> privateLogoProperty = new EZData.Property<TeamLogoTextured>();
    public EZData.Property<TeamLogoTextured> LogoProperty
    {
        get { return privateLogoProperty; }
    }
    public TeamLogoTextured Logo
    {
        get { return LogoProperty.GetValue(); }
        set { LogoProperty.SetValue(value); }
    }

    private readonly EZData.Property<string> privateTeamRankIconProperty = new EZData.Property<string>(string.Empty);
    public EZData.Property<string> TeamRankIconProperty
    {
        get { return privateTeamRankIconProperty; }
    }
    public string TeamRankIcon
    {
        get { return TeamRankIconProperty.GetValue(); }
        set { TeamRankIconProperty.SetValue(value); }
    }

    private readonly EZData.Property<bool> privateIsShowTeamOrClanNameProperty = new EZData.Property<bool>(false);
    public EZData.Property<bool> IsShowTeamOrClanNameProperty
    {
        get { return privateIsShowTeamOrClanNameProperty; }
    }
    public bool IsShowTeamOrClanName
    {
        get { return IsShowTeamOrClanNameProperty.GetValue(); }
        set { IsShowTeamOrClanNameProperty.SetValue(value); }
    }

    private readonly EZData.Property<int> privateCarLikesProperty = new EZData.Property<int>(0);
    public EZData.Property<int> CarLikesProperty
    {
        get { return privateCarLikesProperty; }
    }
    public int CarLikes
    {
        get { return CarLikesProperty.GetValue(); }
        set { CarLikesProperty.SetValue(value); }
    }

    /// <summary>
    /// Wraps the booster data in an EZData VariableContext; Init calls ReInit on the existing
    /// instance instead of assigning a new one.
    /// </summary>
    private readonly EZData.VariableContext<NDataTeamBoosters> privateTeamBoostersProperty = new EZData.VariableContext<NDataTeamBoosters>(new NDataTeamBoosters());
    public EZData.VariableContext<NDataTeamBoosters> TeamBoostersProperty
    {
        get { return privateTeamBoostersProperty; }
    }
    public NDataTeamBoosters TeamBoosters
    {
        get { return TeamBoostersProperty.Value; }
        set { TeamBoostersProperty.Value = value; }
    }

    private readonly EZData.Property<bool> privateIsShowRaceScreenBackgroundProperty = new EZData.Property<bool>(true);
    public EZData.Property<bool> IsShowRaceScreenBackgroundProperty
    {
        get { return privateIsShowRaceScreenBackgroundProperty; }
    }
    public bool IsShowRaceScreenBackground
    {
        get { return IsShowRaceScreenBackgroundProperty.GetValue(); }
        set { IsShowRaceScreenBackgroundProperty.SetValue(value); }
    }

    /// <summary>
    /// Neither Init nor ResettoDefault touches this value, so it keeps whatever a caller last set.
    /// </summary>
    private readonly EZData.Property<string> privateProfileVisibilityProperty = new EZData.Property<string>(string.Empty);
    public EZData.Property<string> ProfileVisibilityProperty
    {
        get { return privateProfileVisibilityProperty; }
    }
    public string ProfileVisibility
    {
        get { return ProfileVisibilityProperty.GetValue(); }
        set { ProfileVisibilityProperty.SetValue(value); }
    }

    /// <summary>
    /// ResettoDefault sets this to 0, and SetContextValues never changes it.
    /// </summary>
    private readonly EZData.Property<int> privateHidePriceProperty = new EZData.Property<int>(0);
    public EZData.Property<int> HidePriceProperty
    {
        get { return privateHidePriceProperty; }
    }
    public int HidePrice
    {
        get { return HidePriceProperty.GetValue(); }
        set { HidePriceProperty.SetValue(value); }
    }

    private readonly EZData.Property<bool> privateIsProfileHiddenProperty = new EZData.Property<bool>(false);
    public EZData.Property<bool> IsProfileHiddenProperty
    {
        get { return privateIsProfileHiddenProperty; }
    }
    public bool IsProfileHidden
    {
        get { return IsProfileHiddenProperty.GetValue(); }
        set { IsProfileHiddenProperty.SetValue(value); }
    }

    /// <summary>
    /// Injection fills settings and teamLogoLib. Init depends on both, so it must not run before
    /// the constructor finishes.
    /// </summary>
    public NDataProfileShortContext()
    {
        DependencyInjector.InjectObject(this);
    }

    /// <summary>
    /// Gets the instance through N2ORootContext. Because Init resets every field first, a reused
    /// instance carries nothing over from the previous profile.
    /// </summary>
    public static NDataProfileShortContext GetOrAdd()
    {
        return N2ORootContext.GetOrCreateContext<NDataProfileShortContext>();
    }

    /// <summary>
    /// Resetting first means any optional field missing from this profile shows its default rather
    /// than a value left over from the last profile.
    /// </summary>
    public void Init(long userId, ShortProfile shortProfile, bool isHiddenProfile, ShortTeam team)
    {
        ResettoDefault();
        SetContextValues(userId, shortProfile, isHiddenProfile, team);
    }

    /// <summary>
    /// Shows the account username with the given name in brackets when they differ. For example,
    /// username "Ace" and playerName "Bob" give "Ace (Bob)". playerName must not be null, since
    /// Equals is called on it.
    /// </summary>
    public void Init(long userId, ShortProfile shortProfile, string playerName, bool isHiddenProfile, ShortTeam team)
    {
        Init(userId, shortProfile, isHiddenProfile, team);

        if (!playerName.Equals(shortProfile.Username))
            PlayerNameProperty.SetValue($"{shortProfile.Username} ({playerName})");
    }

    /// <summary>
    /// Optional Thrift fields are read only when their __isset flag is set. Otherwise the reset
    /// value from ResettoDefault stays.
    /// </summary>
    void SetContextValues(long userId, ShortProfile shortProfile, bool isHiddenProfile, ShortTeam team)
    {
        // Rejects a missing profile before any field is written.
        if (shortProfile == null)
            throw new Exception("ShortProfile is NULL");

        shownUserId = userId;
        IsProfileHiddenProperty.SetValue(isHiddenProfile);

        if (shortProfile.__isset.username)
            PlayerNameProperty.SetValue(shortProfile.Username);

        // A country id of 5, for example, gives the sprite name "country_5".
        if (shortProfile.__isset.countryId)
            CountrySpriteNameProperty.SetValue($"country_{shortProfile.CountryId}");

        // Adds up the like counts across all entries. CarLikes stays 0 when the field is unset or
        // null.
        if (shortProfile.__isset.playerCarLikes && shortProfile.PlayerCarLikes != null)
            CarLikes = shortProfile.PlayerCarLikes.Sum(x => x.Value);

        // TimeCreated is a Unix timestamp. In this custom format the '/' is replaced by the
        // current culture's date separator.
        RegistrationDateProperty.SetValue(DateUtils.FromUnixTimestamp(shortProfile.TimeCreated).ToString(@"dd/MM/yyyy"));

        IsTeamMemberProperty.SetValue(team != null);

        bool bHaveClan = shortProfile.__isset.clan;

        // The team-or-clan label shows if either one is present. The team branch runs whenever
        // both exist.
        if (team != null || bHaveClan)
            IsShowTeamOrClanNameProperty.SetValue(true);

        if (team != null)
        {
            // Expelling and promoting share one rule: the viewer must lead a team, must not be
            // viewing their own profile, and must belong to the same team as the shown player.
            bool isItCurrentPlayer = settings.Profile.Id == shownUserId;
            bool isInTheSameTeam = team.Id == settings.Profile.TeamId;
            bool conditionToExpell = settings.Profile.IsTeamLeader && !isItCurrentPlayer && isInTheSameTeam;
            TeamMemberCanBeExpelled = conditionToExpell;
            TeamMemberCanBePromoted = conditionToExpell;

            // The team rating is passed when it is set, and int.MinValue otherwise. A null rank
            // result leaves the icon empty.
            TeamRankData teamRankData = Ranks.GetTeamRank(team.__isset.rating ? team.Rating : int.MinValue, settings);
            TeamRankIcon = teamRankData != null ? teamRankData.Icon : string.Empty;
            Logo = teamLogoLib.LoadTeamLogo(team.Logo);

            // True only when the shown player belongs to this team with position LEADER.
            IsTeamLeader = shortProfile.TeamId == team.Id && shortProfile.TeamPosition == TeamPosition.LEADER;

            TeamOrClanName = team.Name;

            TeamBoosters.ReInit(team.Id, team.Rating, team.Bonuses);
        }
        else 
        {
            // Applies only when there is no team, so a player with both a team and a clan sees
            // only the team details.
            if (bHaveClan)
            {
                IsClanMemberProperty.SetValue(bHaveClan);

                // Looks up the points needed for the next clan rank. At the top rank no rank+1
                // entry exists, so the current rank is used and the span in the progress
                // calculation becomes 0. If neither is found, NextRankPoints becomes 0.
                ClanRank nextClanRank = settings.Config.ClanRanks.FirstOrDefault(r => r.Rank == shortProfile.ClanRank + 1);
                if (nextClanRank == null)
                    nextClanRank = settings.Config.ClanRanks.FirstOrDefault(r => r.Rank == shortProfile.ClanRank);

                NextRankPointsProperty.SetValue(nextClanRank != null ? nextClanRank.Points : 0);
                ClanPointsProperty.SetValue(shortProfile.ClanPoints);
                // A clan value of 3, for example, gives "logo3".
                ClanLogoProperty.SetValue("logo" + shortProfile.Clan);
                // The current clan rank must exist in ClanRanks, because First throws when nothing
                // matches.
                int clanRankPoints = settings.Config.ClanRanks.First(r => r.Rank == shortProfile.ClanRank).Points;

                // Passes points earned inside the current rank, 0, and the width of the rank. For
                // example, rank 2 needs 100 points, rank 3 needs 250, and the player has 160: the
                // call gets 60, 0 and 150.
                RankProgressProperty.SetValue(MathfUtils.ToPercentClamp01(shortProfile.ClanPoints - clanRankPoints, 0, NextRankPoints - clanRankPoints));
                // Fills the localized format with four strings: the rank label, the clan-specific
                // rank name, the club label and the clan name. Clan 3 at rank 2, for example,
                // looks up "Clan_3_Rank_2" and "clan3".
                string teamName = string.Format(Localization.Get("labelClanRankFormat"), Localization.Get("labelRank"), Localization.Get($"Clan_{shortProfile.Clan}_Rank_{shortProfile.ClanRank}"), Localization.Get("labelClub"), Localization.Get($"clan{shortProfile.Clan}"));
                TeamOrClanNameProperty.SetValue(teamName);
            }

            // Without a team, the boosters are reinitialised with id 0, rating 0 and no bonuses,
            // whether or not a clan exists.
            TeamBoosters.ReInit(0, 0, null);
        }

        // Sums races across every car. For example, 3 wins in 4 races gives "3/4" and a ratio of
        // 0.75, which "P0" formats as a whole-number percent. With zero races the ratio is 0 to
        // avoid dividing by zero. Both strings stay empty when the field is null.
        if (shortProfile.PlayerCarWinRatios != null)
        {
            int totalRaces = shortProfile.PlayerCarWinRatios.Sum(x => x.Value.TotalRaces);
            int wonRaces = shortProfile.PlayerCarWinRatios.Sum(x => x.Value.WonRaces);

            RacesWonProperty.SetValue($"{wonRaces}/{totalRaces}");
            WinRatioProperty.SetValue(((totalRaces > 0) ? ((double)wonRaces / (double)totalRaces) : (double)0.0).ToString("P0"));
        }

        // Defaults to class D, the bronze icon and "0". They are replaced only when bestLevel is
        // set and GetUserRank returns data.
        TopRankCarClassLevel = CarClassLevel.D;
        RankIcon = Ranks.GetUserRankIconName(PlayerLeague.BRONZE);
        RankPointsString = "0";
        
        if (shortProfile.__isset.bestLevel)
        {
            UserRankData rankData = Ranks.GetUserRank(shortProfile.BestLevel, shortProfile.BestLevelRacerRating);

            if (rankData != null)
            {
                TopRankCarClassLevel = rankData.CarClassLevel;
                RankIcon = EVTELIX.Ranks.GetUserRankIconName(rankData);
                RankPointsString = rankData.RankString;
            }
        }

        // The license number is cast directly to CarClassLevel, with D as the default when it is
        // unset.
        LicenseCarClassLevel = CarClassLevel.D;

        if (shortProfile.__isset.license)
            LicenseCarClassLevel = (CarClassLevel) shortProfile.License;
    }

    /// <summary>
    /// PlayerName may be the combined "username (name)" string set by the five-argument Init.
    /// </summary>
    public void ExpelTeamMember()
    {
        OnExpelTeamMember.FireEvent(shownUserId, PlayerName);
    }

    public void PromoteTeamMember()
    {
        OnPromoteTeamMember.FireEvent(shownUserId, PlayerName);
    }

    /// <summary>
    /// Computed in the team branch of SetContextValues and cleared by ResettoDefault.
    /// </summary>
    private readonly EZData.Property<bool> privateTeamMemberCanBeExpelledProperty = new EZData.Property<bool>(false);
    public EZData.Property<bool> TeamMemberCanBeExpelledProperty
    {
        get { return privateTeamMemberCanBeExpelledProperty; }
    }
    public bool TeamMemberCanBeExpelled
    {
        get { return TeamMemberCanBeExpelledProperty.GetValue(); }
        set { TeamMemberCanBeExpelledProperty.SetValue(value); }
    }

    private readonly EZData.Property<bool> privateTeamMemberCanBePromotedProperty = new EZData.Property<bool>(false);
    public EZData.Property<bool> TeamMemberCanBePromotedProperty
    {
        get { return privateTeamMemberCanBePromotedProperty; }
    }
    public bool TeamMemberCanBePromoted
    {
        get { return TeamMemberCanBePromotedProperty.GetValue(); }
        set { TeamMemberCanBePromotedProperty.SetValue(value); }
    }

    /// <summary>
    /// Not reset by Init, so its value lasts across profiles until a caller changes it.
    /// </summary>
    private readonly EZData.Property<bool> privateIsOKButtonShownProperty = new EZData.Property<bool>(false);
    public EZData.Property<bool> IsOKButtonShownProperty
    {
        get { return privateIsOKButtonShownProperty; }
    }
    public bool IsOKButtonShown
    {
        get { return IsOKButtonShownProperty.GetValue(); }
        set { IsOKButtonShownProperty.SetValue(value); }
    }

    /// <summary>
    /// Sets values that SetContextValues may skip. Some of these differ from the field
    /// initializers: IsTeamMember and IsClanMember become false. HidePrice goes to 0 and
    /// IsShowRaceScreenBackground to true, and SetContextValues never changes either of them.
    /// </summary>
    private void ResettoDefault()
    {
        shownUserId = 0;
        IsTeamMember = false;
        TeamMemberCanBeExpelled = false;
        TeamMemberCanBePromoted = false;
        PlayerNameProperty.SetValue(string.Empty);
        RegistrationDateProperty.SetValue(string.Empty);
        RacesWonProperty.SetValue(string.Empty);
        WinRatioProperty.SetValue(string.Empty);
        TopRankCarClassLevel = CarClassLevel.D;
        LicenseCarClassLevel = CarClassLevel.D;
        RankIconProperty.SetValue(string.Empty);
        RankPointsStringProperty.SetValue(string.Empty);
        ClanPointsProperty.SetValue(0);
        NextRankPointsProperty.SetValue(0);
        RankProgressProperty.SetValue(0f);
        IsClanMemberProperty.SetValue(false);
        ClanLogoProperty.SetValue(string.Empty);
        TeamOrClanNameProperty.SetValue(string.Empty);
        IsShowTeamOrClanNameProperty.SetValue(false);
        CarLikesProperty.SetValue(0);
        CountrySpriteNameProperty.SetValue("country_0");
        IsShowRaceScreenBackgroundProperty.SetValue(true);
        HidePriceProperty.SetValue(0);
        IsProfileHiddenProperty.SetValue(false);
        IsTeamLeader = false;
        // Reinitialises the shared booster object rather than replacing it.
        TeamBoosters.ReInit(0, 0, null);
    }

}
