/*
 * Computes the viewer's rank icon and rank points string once, at construction, from the current
 * car in the injected settings. Later profile changes do not update these values.
 */
using EVTELIX.Network.Thrift.Model;

public class VMProfileUserRankContext : VMSocialScreenContext
{
    [Inject]
    private EVTELIX.Settings settings;
    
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

    /// <summary>
    /// Injection must run first, because settings is read right after it. The car's Tier selects a
    /// row of class levels, and its Class indexes that row. The racer rating for that class level
    /// stays 0 if the row, the rating map or the entry is missing. For example, a rating of 1200
    /// and a NextRankScore of 1500 give "1200/1500". If GetUserRank returns null, both strings stay
    /// empty.
    /// </summary>
    public VMProfileUserRankContext()
    {
        DependencyInjector.InjectObject(this);

        var levels = network_commonConstants.CAR_CLASS_LEVELS[settings.Profile.PlayerCars.CurrentCar.Tier];

        int racerRating = 0;
        
        if (levels != null)
        {
            CarClassLevel carClassLevel = levels[settings.Profile.PlayerCars.CurrentCar.Class];
            
            if (settings.Profile.RacerRating != null)
                settings.Profile.RacerRating.TryGetValue(carClassLevel, out racerRating);
        }
        
        EVTELIX.UserRankData userRankData = EVTELIX.Ranks.GetUserRank(settings.Profile.PlayerCars.CurrentCar, racerRating);
        if (userRankData != null)
        {
            RankIcon = EVTELIX.Ranks.GetUserRankIconName(userRankData);
            RankPointsString = $"{racerRating}/{userRankData.NextRankScore}";
        }
 
    }

    
}
