/*
 * Bindable view model that exposes the rank icon name and rank text for the player's current car.
 * The constructor must call DependencyInjector.InjectObject first, because the injected settings
 * field stays null until then and is read on the next line to fetch the rating. Both values are
 * read once, at construction.
 */
using NDataSocialScreen = VMSocialScreenContext;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

public class NDataProfileUserRank : NDataSocialScreen
{
    [Inject]
    private Settings settings;

    /// <summary>
    /// Both rank values start as empty strings and are overwritten in the constructor.
    /// </summary>
    private readonly EZData.Property<string> privateRankIconProperty = new EZData.Property<string>(string.Empty);
    private readonly EZData.Property<string> privateRankPointsStringProperty = new EZData.Property<string>(string.Empty);

    public NDataProfileUserRank()
    {
        DependencyInjector.InjectObject(this);

        var rating = settings.Profile.GetRating(settings.Profile.PlayerCars.CurrentCar);

        RankIcon = rating.IconName;
        RankPointsString = rating.RankString;
    }

    public EZData.Property<string> RankIconProperty
    {
        get { return privateRankIconProperty; }
    }

    public string RankIcon
    {
        get { return RankIconProperty.GetValue(); }
        set { RankIconProperty.SetValue(value); }
    }

    public EZData.Property<string> RankPointsStringProperty
    {
        get { return privateRankPointsStringProperty; }
    }

    public string RankPointsString
    {
        get { return RankPointsStringProperty.GetValue(); }
        set { RankPointsStringProperty.SetValue(value); }
    }
}
