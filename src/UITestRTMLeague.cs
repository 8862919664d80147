/*
 * Runs UI tests of the realtime bet briefing screen and its league states against an offline game
 * event manager. Init seeds the profile with funds and offline events, then builds personal and
 * team leagues whose places carry prizes from CreatePrize, and hands the active ones to the
 * offline bet response. OpenBriefing goes from the lobby to the briefing screen. The Check
 * coroutines then wait for scene objects to appear or disappear and assert localized labels for
 * the active, upcoming and completed states. CheckDistance re-seeds the response with only a
 * distance and reopens the briefing to compare sprite names.
 */
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Test fixture built on UITest. The shared settings and offlineGameEventManager fields are filled
/// by Init, and the prize and league helpers read them.
/// </summary>
public class UITestRTMLeague : UITest
{
    /// <summary>
    /// Resolved in Init. CreatePrize reads the current car from its profile, so it must be set
    /// before any league is built.
    /// </summary>
    private EVTELIX.Settings settings;
    /// <summary>
    /// Taken from the resolved GameEventManager with an "as" cast. If that manager is another type,
    /// this is null, and CreateDefaultLeagues throws on its first call.
    /// </summary>
    private OfflineGameEventManager offlineGameEventManager;

    /// <summary>
    /// Personal leagues for each state. Only the active one is passed to the bet response in
    /// CreateDefaultLeagues.
    /// </summary>
    private RealtimeLeague activeLeague;
    private RealtimeLeague completedLeague;
    private RealtimeLeague upcomingLeague;

    /// <summary>
    /// Team leagues for each state, built the same way as the personal ones.
    /// </summary>
    private RealtimeLeague activeTeamLeague;
    private RealtimeLeague completedTeamLeague;
    private RealtimeLeague upcomingTeamLeague;

    /// <summary>
    /// Label paths starting at the screen root, while LABEL_BRIEFING_LEAGUE_NAME starts below the
    /// screen's content.
    /// </summary>
    private const string LABEL_RACE_TO_QUALIFY = "Screen-RTMBetBriefing/Content/Briefing/Briefing/HasLeaugue/Text-RaceToQuality";
    private const string LABEL_PLAYER_POINTS = "Screen-RTMBetBriefing/Content/Briefing/Briefing/HasLeaugue/RTMPoints/Points/Text-Points";
    private const string LABEL_BRIEFING_LEAGUE_NAME = "Briefing/Briefing/HasLeaugue/NameAndTimer/Text-LeagueName";

    /// <summary>
    /// Kept as strings so they can be joined straight into expected label text. For example,
    /// CheckUpcomingLeague appends " ~" + RESPONSE_BET_ENTRY_CASH to the start button label.
    /// </summary>
    private const string RESPONSE_PLAYERS_ONLINE = "101";
    private const string RESPONSE_BET_ENTRY_CASH = "100";

    // league names
    private const string NAME_DIVISION = ",testDivisionName,testDivisionName,testDivisionName,testDivisionName,testDivisionName,testDivisionName,testDivisionName,testDivisionName,testDivisionName,testDivisionName,testDivisionName,testDivisionName,testDivisionName";
    /// <summary>
    /// Each name starts with a comma and repeats the same word several times, so the league labels
    /// on screen get long text.
    /// </summary>
    private const string NAME_UPCOMING_LEAGUE = ",testUpcomingLeagueName,testUpcomingLeagueName,testUpcomingLeagueName,testUpcomingLeagueName,testUpcomingLeagueName,testUpcomingLeagueName,testUpcomingLeagueName,testUpcomingLeagueName,testUpcomingLeagueName,testUpcomingLeagueName,testUpcomingLeagueName,testUpcomingLeagueName,testUpcomingLeagueName";
    private const string NAME_COMPLETED_LEAGUE = ",testCompletedLeagueName,testCompletedLeagueName,testCompletedLeagueName,testCompletedLeagueName,testCompletedLeagueName,testCompletedLeagueName,testCompletedLeagueName,testCompletedLeagueName,testCompletedLeagueName,testCompletedLeagueName,testCompletedLeagueName,testCompletedLeagueName,testCompletedLeagueName";
    private const string NAME_ACTIVE_LEAGUE = ",testActiveLeagueName,testActiveLeagueName,testActiveLeagueName,testActiveLeagueName,testActiveLeagueName,testActiveLeagueName,testActiveLeagueName,testActiveLeagueName,testActiveLeagueName,testActiveLeagueName,testActiveLeagueName,testActiveLeagueName,testActiveLeagueName";
    private const string NAME_UPCOMING_TEAM_LEAGUE = ",testUpcomingTeamLeagueName,testUpcomingTeamLeagueName,testUpcomingTeamLeagueName,testUpcomingTeamLeagueName,testUpcomingTeamLeagueName,testUpcomingTeamLeagueName,testUpcomingTeamLeagueName,testUpcomingTeamLeagueName,testUpcomingTeamLeagueName,testUpcomingTeamLeagueName,testUpcomingTeamLeagueName,testUpcomingTeamLeagueName,testUpcomingTeamLeagueName";
    private const string NAME_COMPLETED_TEAM_LEAGUE = ",testCompletedTeamLeagueName,testCompletedTeamLeagueName,testCompletedTeamLeagueName,testCompletedTeamLeagueName,testCompletedTeamLeagueName,testCompletedTeamLeagueName,testCompletedTeamLeagueName,testCompletedTeamLeagueName,testCompletedTeamLeagueName,testCompletedTeamLeagueName,testCompletedTeamLeagueName,testCompletedTeamLeagueName,testCompletedTeamLeagueName";
    private const string NAME_ACTIVE_TEAM_LEAGUE = ",testActiveTeamLeagueName,testActiveTeamLeagueName,testActiveTeamLeagueName,testActiveTeamLeagueName,testActiveTeamLeagueName,testActiveTeamLeagueName,testActiveTeamLeagueName,testActiveTeamLeagueName,testActiveTeamLeagueName,testActiveTeamLeagueName,testActiveTeamLeagueName,testActiveTeamLeagueName,testActiveTeamLeagueName";

    /// <summary>
    /// Sets the profile and leagues shared by the tests.
    /// </summary>
    [UISetUp]
    public void Init()
    {
        // The offline manager and the settings must both be resolved before CreateDefaultLeagues,
        // because CreatePrize needs offlineModeManager and the profile's current car.
        offlineGameEventManager = DependencyInjector.Resolve<GameEventManager>() as OfflineGameEventManager;
        offlineModeManager = DependencyInjector.Resolve<OfflineModeManager>();
        settings = DependencyInjector.Resolve<EVTELIX.Settings>();
        // Both balances are set to 6000 so the profile holds funds when the screens are opened.
        settings.Profile.Funds = 6000;
        settings.Profile.PremiumFunds = 6000;
        // Gives the current car its event list from the offline mode manager, turned into a List.
        settings.Profile.PlayerCars.CurrentCar.Events = offlineModeManager.CreateEvents().ToList();
        settings.Profile.CrossSessionData.LastPlayedEventType = 41;

        // Runs last, after the profile and managers above are ready.
        CreateDefaultLeagues();
    }

    /// <summary>
    /// Builds three personal and three team leagues. Each gets a LocalizedName from the NAME_
    /// constants.
    /// </summary>
    private void CreateDefaultLeagues()
    {
        // Every call to CreatePlacesForIconsCheck builds new place and prize objects, so no two
        // leagues share place lists.
        activeLeague = offlineGameEventManager.CreateActiveLeague(600, 3, CreatePlacesForIconsCheck());
        activeLeague.LocalizedName = new Variant() { Value_string = NAME_ACTIVE_LEAGUE };
        completedLeague = offlineGameEventManager.CreateCompletedLeague(3, CreatePlacesForIconsCheck());
        completedLeague.LocalizedName = new Variant() { Value_string = NAME_COMPLETED_LEAGUE };
        upcomingLeague = offlineGameEventManager.CreateUpcomingLeague(600);
        upcomingLeague.LocalizedName = new Variant() { Value_string = NAME_UPCOMING_LEAGUE };

        activeTeamLeague = offlineGameEventManager.CreateActiveLeague(600, 3, CreatePlacesForIconsCheck());
        activeTeamLeague.LocalizedName = new Variant() { Value_string = NAME_ACTIVE_TEAM_LEAGUE };
        completedTeamLeague = offlineGameEventManager.CreateCompletedLeague(3, CreatePlacesForIconsCheck());
        completedTeamLeague.LocalizedName = new Variant() { Value_string = NAME_COMPLETED_TEAM_LEAGUE };
        upcomingTeamLeague = offlineGameEventManager.CreateUpcomingLeague(600);
        upcomingTeamLeague.LocalizedName = new Variant() { Value_string = NAME_UPCOMING_TEAM_LEAGUE };

        // Only the active personal league (first argument) and the active team league (fourth
        // argument) are handed to the offline bet response. The completed and upcoming leagues are
        // only kept in fields.
        offlineGameEventManager.SetRealtimeBetResponse(activeLeague, null, null, activeTeamLeague, null, null);
    }

    /// <summary>
    /// Each step waits for the one before it. The lobby must be loaded before the navigation button
    /// is pressed, and the tile must be pressed before the briefing screen can appear.
    /// </summary>
    private IEnumerator OpenBriefing()
    {
        yield return LoadScene(SceneName.Lobby);
        yield return WaitScreenAppeared<LobbyScreen>();
        yield return Press("NavigationButtons/Button-3");
        yield return Press("EventTile-REALTIME_BET");
        yield return WaitScreenAppeared<RTMBetBriefingScreen>();
    }

    /// <summary>
    /// Its name is joined into object paths by CheckActiveLeague, so each value must match a
    /// "&lt;name&gt;Rating" object under RightBlock.
    /// </summary>
    enum LeagueType
    {
        Personal,
        Team
    }

    [UITest]
    public IEnumerable BriefingAndTileCheck()
    {
        yield return null;
    }

    [UITest]
    public IEnumerable ActiveToCompletedToUpcomingLeague()
    {
        yield return null;
    }

    [UITest]
    public IEnumerable CheckTeamRTMTab()
    {
        yield return null;
    }

    [UITest]
    public IEnumerable CheckPersonalToTeamBriefing()
    {
        yield return null;
    }

    [UITest]
    public IEnumerable LeagueActiveNotQualified()
    {
        yield return null;
    }

    [UITest]
    public IEnumerable LeagueCompleted()
    {
        yield return null;
    }

    [UITest]
    public IEnumerable LeagueUpcoming()
    {
        yield return null;
    }

    [UITest]
    public IEnumerable LeagueNoUpcoming()
    {
        yield return null;
    }

    [UITest]
    public IEnumerable CompletedToActiveLeague()
    {
        yield return null;
    }

    [UITest]
    public IEnumerable PlayerPositionAndShortProfile()
    {
        yield return null;
    }

    [UITest]
    public IEnumerable CurrentRewardCanBeViewedFromScoreHint()
    {
        yield return null;
    }

    /// <summary>
    /// Checks the briefing for a running league. The left block must show HasLeaugue without the
    /// completed label. The rating block for the given type must show only ActiveLeague.
    /// </summary>
    private IEnumerator CheckActiveLeague(LeagueType type)
    {
        // The enum value turns into its name. For example, LeagueType.Team gives
        // "RightBlock/TeamRating/" and Personal gives "RightBlock/PersonalRating/".
        string path = "RightBlock/" + type + "Rating/";

        yield return WaitFor(new ObjectAppeared("Briefing/Briefing/HasLeaugue"));
        yield return WaitFor(new ObjectDisappeared("Briefing/Briefing/NoLeaugue"));
        yield return WaitFor(new ObjectAppeared(LABEL_BRIEFING_LEAGUE_NAME));
        yield return WaitFor(new ObjectDisappeared("Briefing/Briefing/HasLeaugue/NameAndTimer/Text-LeagueCompleted"));
        yield return WaitFor(new ObjectAppeared("Briefing/Briefing/HasLeaugue/RTMPoints/Text-YourPoints"));
        yield return AssertLabel("Briefing/Briefing/HasLeaugue/RTMPoints/Text-YourPoints", "labelCurrentPoints3".Localize());
        yield return WaitFor(new ObjectAppeared("Briefing/Briefing/HasLeaugue/RTMPoints/Points/Kubok"));
        yield return WaitFor(new ObjectAppeared(LABEL_PLAYER_POINTS));
        yield return AssertLabel("Briefing/Briefing/HasLeaugue/RTMPoints/Text-YourPoints", "labelCurrentPoints3".Localize());

        // Only one of the three right-block panels may be visible: ActiveLeague shows while
        // UpcomingLeague and RewardsOrCompletedLeague are hidden.
        yield return WaitFor(new ObjectAppeared(path + "ActiveLeague"));
        yield return WaitFor(new ObjectDisappeared(path + "UpcomingLeague"));
        yield return WaitFor(new ObjectDisappeared(path + "RewardsOrCompletedLeague"));
    }

    /// <summary>
    /// Checks the state with no current league. NoLeaugue replaces HasLeaugue, and the personal
    /// rating block shows only UpcomingLeague with its timer. Unlike CheckActiveLeague, the paths
    /// are fixed to PersonalRating.
    /// </summary>
    private IEnumerator CheckUpcomingLeague()
    {
        yield return WaitFor(new ObjectAppeared("Briefing/Briefing/NoLeaugue"));
        yield return WaitFor(new ObjectDisappeared("Briefing/Briefing/HasLeaugue"));
        yield return WaitFor(new ObjectAppeared("Briefing/Briefing/NoLeaugue/Kubok"));
        yield return WaitFor(new ObjectAppeared("Briefing/Briefing/NoLeaugue/Text-LeagueName"));
        yield return AssertLabel("Briefing/Briefing/NoLeaugue/Text-LeagueName", "labelLeagueisOver".Localize());
        yield return WaitFor(new ObjectAppeared("RightBlock/PersonalRating/UpcomingLeague"));
        yield return WaitFor(new ObjectDisappeared("RightBlock/PersonalRating/RewardsOrCompletedLeague"));
        yield return WaitFor(new ObjectDisappeared("RightBlock/PersonalRating/ActiveLeague"));
        yield return WaitFor(new ObjectAppeared("RightBlock/PersonalRating/UpcomingLeague/Text-Timer"));
        yield return AssertLabel("RightBlock/PersonalRating/UpcomingLeague/Text-IncreaseSkill", "labelLeagueTip".Localize());
        // The expected text is the localized start label, then " ~", then "100". For example, a
        // start label "Start" gives "Start ~100".
        yield return AssertLabel("MainButton/Text", "buttonLabelStart".Localize() + " ~" + RESPONSE_BET_ENTRY_CASH);
    }

    /// <summary>
    /// Checks a finished league. The completed label replaces the timer and the tap icon is hidden.
    /// The personal rating block shows the congratulation and rewards while the other two panels
    /// stay hidden, and the main button shows the take-it label.
    /// </summary>
    private IEnumerator CheckCompletedLeague()
    {
        yield return WaitFor(new ObjectAppeared("Briefing/Briefing/HasLeaugue"));
        yield return WaitFor(new ObjectDisappeared("Briefing/Briefing/NoLeaugue"));
        yield return WaitFor(new ObjectAppeared(LABEL_BRIEFING_LEAGUE_NAME));
        yield return WaitFor(new ObjectAppeared("Briefing/Briefing/HasLeaugue/NameAndTimer/Text-LeagueCompleted"));
        yield return AssertLabel("Briefing/Briefing/HasLeaugue/NameAndTimer/Text-LeagueCompleted", "labelLeagueisOver".Localize());
        yield return WaitFor(new ObjectDisappeared("Briefing/Briefing/HasLeaugue/NameAndTimer/Text-Timer"));
        yield return WaitFor(new ObjectAppeared("Briefing/Briefing/HasLeaugue/RTMPoints/Text-YourPoints"));
        yield return AssertLabel("Briefing/Briefing/HasLeaugue/RTMPoints/Text-YourPoints", "labelCurrentPoints3".Localize());
        yield return WaitFor(new ObjectAppeared("Briefing/Briefing/HasLeaugue/RTMPoints/Points/Kubok"));
        yield return WaitFor(new ObjectAppeared(LABEL_PLAYER_POINTS));
        yield return WaitFor(new ObjectDisappeared("Briefing/Briefing/HasLeaugue/RTMPoints/Points/Text-Points/Icon-Tap"));
        yield return WaitFor(new ObjectAppeared("RightBlock/PersonalRating/RewardsOrCompletedLeague/Text-Congratulation"));
        yield return WaitFor(new ObjectAppeared("RightBlock/PersonalRating/RewardsOrCompletedLeague/Rewards-Layout"));
        yield return WaitFor(new ObjectDisappeared("RightBlock/PersonalRating/UpcomingLeague"));
        yield return WaitFor(new ObjectDisappeared("RightBlock/PersonalRating/ActiveLeague"));
        yield return AssertLabel("MainButton/Text", "labelTakeIt".Localize());
    }

    /// <summary>
    /// Re-seeds the bet response with all six league arguments null and only setDistance given. It
    /// then leaves and reopens the briefing so the tile and the briefing read that response again.
    /// </summary>
    private IEnumerator CheckDistance(string distance, Distance setDistance)
    {
        offlineGameEventManager.SetRealtimeBetResponse(null, null, null, null, null, null, setDistance);

        yield return PressBack();
        yield return WaitScreenAppeared<LobbyScreen>();

        // Looked up once, before the wait below. The lambda reads this same object on every check.
        GameObject distanceGOtile = GameObject.Find("EventTile-REALTIME_BET/Info/InfoLinesLayout/InfoLine0/Icon");
        // The lobby tile's sprite name must be "distance_" + distance + "(Clone)", while the
        // briefing image below must match without the suffix. For example, distance "1" expects
        // "distance_1(Clone)" on the tile and "distance_1" on the briefing.
        yield return WaitFor(() => distanceGOtile.GetComponent<UnityEngine.UI.Image>().sprite.name == "distance_" + distance + "(Clone)");
        yield return Press("EventTile-REALTIME_BET");
        yield return WaitScreenAppeared<RTMBetBriefingScreen>();
        yield return WaitFor(new ObjectAppeared("Briefing/Image-RTM/DistanceAndTimer/Image-Distance_" + distance));

        // GameObject.Find returns only active objects, so the image is looked up once it has
        // appeared.
        GameObject distanceGO = GameObject.Find("Briefing/Image-RTM/DistanceAndTimer/Image-Distance_" + distance);
        yield return WaitFor(new ObjectAppeared(distanceGO));
        yield return WaitFor(() => distanceGO.GetComponent<UnityEngine.UI.Image>().sprite.name == "distance_" + distance);
    }

    private IEnumerator ScrollToElement(int listElementIndex)
    {
        // Only the personal ActiveLeague list is scrolled. The SnapList must be on an active
        // object for GameObject.Find to return it.
        SnapList snapList = GameObject.Find("Screen-RTMBetBriefing/Content/RightBlock/PersonalRating/ActiveLeague/").GetComponent<SnapList>();
        // SnapImmediate moves the list to the element by index at once, with no animation to wait
        // for.
        snapList.SnapCenter(listElementIndex, SnapList.SelectType.SnapImmediate);

        // Yields once, so the caller resumes only after the snap call has run.
        yield return null;
    }

    /// <summary>
    /// Closes the division panel by pressing it, then waits until it is hidden and the active
    /// league list is shown. The paths are bare object names rather than full paths.
    /// </summary>
    private IEnumerator CloseDivision()
    {
        yield return Press("RewardsOrCompletedLeague");
        yield return WaitFor(new ObjectDisappeared("RewardsOrCompletedLeague"));
        yield return WaitFor(new ObjectAppeared("ActiveLeague"));
    }

    /// <summary>
    /// Selects which fields CreatePrize fills. Every value has its own branch there, and several
    /// values write the same Prize field.
    /// </summary>
    private enum PrizeType
    {
        Funds,
        PremiumFunds,
        Blueprints,
        UpgradeCards,
        RedrawCards,
        Consumables,
        ConsumablesEngine,
        ConsumablesForcedInduction,
        ConsumablesNitrous,
        ConsumablesTire,
        ConsumablesTransmission,
        PrizeCars,
        RandomCar,
        Coupons,
        PrizeBoxes,
        CarBoosters,
        CarBoosterPower,
        WildCards
    }

    /// <summary>
    /// The place's Score is the given lower score and its Prize is the given prize. Members is a
    /// random count from 1 to 49, since the upper bound of System.Random.Next is exclusive. Color
    /// is a random non-negative int.
    /// </summary>
    private RealtimeLeaguePlace CreateRealTimeLeaguePlace(int lowerScore, Prize prize)
    {
        System.Random random = new System.Random();
        RealtimeLeaguePlace place = new RealtimeLeaguePlace()
        {
            Members = random.Next(1, 50),
            Score = lowerScore,
            Prize = prize
        };
        // Every place shares the same long division name.
        place.LocalizedName = new Variant() { Value_string = NAME_DIVISION };
        place.Color = UnityEngine.Random.Range(0, int.MaxValue);
        return place;
    }

    /// <summary>
    /// Builds six places with rising lower scores (0, 300, 400, 600, 1000 and 1200), each with a
    /// different prize kind. Together they cover several reward icons.
    /// </summary>
    private List<RealtimeLeaguePlace> CreatePlacesForIconsCheck()
    {
        List<RealtimeLeaguePlace> places = new List<RealtimeLeaguePlace>();

        Prize prize = CreatePrize(new List<PrizeType> { PrizeType.PrizeBoxes });
        places.Add(CreateRealTimeLeaguePlace(0, prize));

        prize = CreatePrize(new List<PrizeType> { PrizeType.WildCards });
        places.Add(CreateRealTimeLeaguePlace(300, prize));

        prize = CreatePrize(new List<PrizeType> { PrizeType.RedrawCards });
        places.Add(CreateRealTimeLeaguePlace(400, prize));

        prize = CreatePrize(new List<PrizeType> { PrizeType.Funds });
        places.Add(CreateRealTimeLeaguePlace(600, prize));

        // This place gets two prize kinds. CreatePrize sets BlueprintImprovers to the two upgrade
        // improvers and CarBoosters to the single power booster.
        prize = CreatePrize(new List<PrizeType> { PrizeType.UpgradeCards, PrizeType.CarBoosterPower });
        places.Add(CreateRealTimeLeaguePlace(1000, prize));

        prize = CreatePrize(new List<PrizeType> { PrizeType.Blueprints });
        places.Add(CreateRealTimeLeaguePlace(1200, prize));

        return places;
    }

    /// <summary>
    /// Fills only the fields that prizeTypes asks for and leaves the rest at their defaults. The
    /// checks run in a fixed order, so the order of the list does not matter. When two types write
    /// the same field, the later check wins.
    /// </summary>
    private Prize CreatePrize(List<PrizeType> prizeTypes)
    {
        PlayerCar playerCar = settings.Profile.PlayerCars.CurrentCar;
        Prize prize = new Prize();

        if (prizeTypes.Contains(PrizeType.Funds))
        {
            prize.Funds = 1200;
        }

        if (prizeTypes.Contains(PrizeType.Blueprints))
        {
            // Three blueprints for the current car, made with the indexes 0, 1 and 2.
            prize.Blueprints = new List<UpgradeBlueprint>
            {
                offlineModeManager.CreateBlueprint(playerCar, 0),
                offlineModeManager.CreateBlueprint(playerCar, 1),
                offlineModeManager.CreateBlueprint(playerCar, 2)
            };
        }

        if (prizeTypes.Contains(PrizeType.RedrawCards))
        {
            prize.BlueprintImprovers = new List<UpgradeBlueprintImprover>
            {
                offlineModeManager.CreateBlueprintImprover(playerCar, UpgradeBlueprintImproverType.MODIFY_1),
                offlineModeManager.CreateBlueprintImprover(playerCar, UpgradeBlueprintImproverType.MODIFY_2),
                offlineModeManager.CreateBlueprintImprover(playerCar, UpgradeBlueprintImproverType.MODIFY_3)
            };
        }

        // Comes after the RedrawCards branch. A list with both types ends up with only the two
        // upgrade improvers.
        if (prizeTypes.Contains(PrizeType.UpgradeCards))
        {
            prize.BlueprintImprovers = new List<UpgradeBlueprintImprover>
            {
                offlineModeManager.CreateBlueprintImprover(playerCar, UpgradeBlueprintImproverType.UPGRADE_1),
                offlineModeManager.CreateBlueprintImprover(playerCar, UpgradeBlueprintImproverType.UPGRADE_2),
            };
        }

        // The consumable branches all replace prize.Consumables. With several of them, only the
        // last one in this order (Transmission) stays.
        if (prizeTypes.Contains(PrizeType.Consumables))
        {
            prize.Consumables = new List<PrizeConsumable>
            {
                new PrizeConsumable(){ Amount = 2, Consumable = Consumable.ENGINE_UPGRADE_KIT},
                new PrizeConsumable(){ Amount = 4, Consumable = Consumable.FORCED_INDUCTION_KIT}
            };
        }

        if (prizeTypes.Contains(PrizeType.ConsumablesEngine))
        {
            prize.Consumables = new List<PrizeConsumable>
            {
                new PrizeConsumable(){ Amount = 3, Consumable = Consumable.ENGINE_UPGRADE_KIT}
            };
        }

        if (prizeTypes.Contains(PrizeType.ConsumablesForcedInduction))
        {
            prize.Consumables = new List<PrizeConsumable>
            {
                new PrizeConsumable(){ Amount= 4, Consumable= Consumable.FORCED_INDUCTION_KIT}
            };
        }

        if (prizeTypes.Contains(PrizeType.ConsumablesNitrous))
        {
            prize.Consumables = new List<PrizeConsumable>
            {
                new PrizeConsumable(){ Amount = 5, Consumable = Consumable.NITROUS_KIT}
            };
        }

        if (prizeTypes.Contains(PrizeType.ConsumablesTire))
        {
            prize.Consumables = new List<PrizeConsumable>
            {
                new PrizeConsumable(){ Amount = 6, Consumable = Consumable.TIRE_PREP}
            };
        }

        if (prizeTypes.Contains(PrizeType.ConsumablesTransmission))
        {
            prize.Consumables = new List<PrizeConsumable>
            {
                new PrizeConsumable(){ Amount = 6, Consumable = Consumable.TRANSMISSION_UPGRADE_KIT}
            };
        }

        if (prizeTypes.Contains(PrizeType.WildCards))
        {
            prize.WildCards = new List<WildCard>
            {
                new WildCard(){ Type = WildCardType.BLUEPRINT_BLUE},
                new WildCard(){ Type = WildCardType.BLUEPRINT_YELLOW},
                new WildCard(){ Type = WildCardType.BLUEPRINT_BLACK}
            };
        }

        if (prizeTypes.Contains(PrizeType.PrizeCars))
        {
            prize.PrizeCars = new List<PrizeCar>()
            {
                new PrizeCar()
                {
                    CarId = -4,
                    PotentialRank = 333
                }
            };
        }

        // Also writes PrizeCars, so with both PrizeCars and RandomCar given, the single car with
        // CarId 4 replaces the earlier entry, and RandomCar is true.
        if (prizeTypes.Contains(PrizeType.RandomCar))
        {
            prize.RandomCar = true;
            prize.PrizeCars = new List<PrizeCar>()
            {
                new PrizeCar()
                {
                    CarId = 4
                }
            };
        }

        if (prizeTypes.Contains(PrizeType.PrizeBoxes))
        {
            prize.PrizeBoxes = new List<PrizePrizeBox>()
            {
                new PrizePrizeBox(){ Type = PrizeBoxType.BASIC},
                new PrizePrizeBox(){ Type = PrizeBoxType.ELITE},
                new PrizePrizeBox(){ Type = PrizeBoxType.PRO}
            };
        }

        if (prizeTypes.Contains(PrizeType.CarBoosters))
        {
            prize.CarBoosters = new List<PrizeCarBooster>()
            {
                new PrizeCarBooster(){ CarBooster = CarBooster.GRIP_BOOST},
                new PrizeCarBooster(){ CarBooster = CarBooster.NITRO_BOOST},
                new PrizeCarBooster(){ CarBooster = CarBooster.PERFECT_RT_BOOST}
            };
        }

        // Replaces any list set by the CarBoosters branch with just the power booster.
        if (prizeTypes.Contains(PrizeType.CarBoosterPower))
        {
            prize.CarBoosters = new List<PrizeCarBooster>()
            {
                new PrizeCarBooster(){ CarBooster = CarBooster.POWER_BOOST},
            };
        }

        if (prizeTypes.Contains(PrizeType.PremiumFunds))
        {
            prize.PremiumFunds = 10;
        }

        if (prizeTypes.Contains(PrizeType.Coupons))
        {
            prize.Coupons = new List<PrizeCoupon>()
            {
                new PrizeCoupon(){ Coupon = Coupon.CUSTOMIZATION, Amount = 10}
            };
        }

        return prize;
    }

    /// <summary>
    /// Puts the profile in team 1 with the given position, marks it as a clan member, and adds the
    /// TEAM unlock.
    /// </summary>
    private void SetProfileTeam(TeamPosition teamPosition)
    {
        settings.Profile.TeamId = 1;
        settings.Profile.TeamPosition = teamPosition;
        settings.Profile.IsClanMember = true;
        settings.Profile.UpgradesUnlocks.Add(UnlockableContent.TEAM);
    }
}
