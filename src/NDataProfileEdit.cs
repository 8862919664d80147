/*
 * Extends the rank view model with five more bindable values for a profile-edit screen: three
 * strings for the Facebook, Google and Game Center button text and two availability flags for Game
 * Center and Google. Each value lives in a read-only EZData.Property field. A public accessor
 * returns that property object for binding, and a plain typed property reads and writes through
 * GetValue and SetValue, so both paths share one stored value. This class never assigns any of
 * them itself.
 */
using EVTELIX;

public class NDataProfileEdit : NDataProfileUserRank
{
    private readonly EZData.Property<string> privateFacebookButtonLocalizationProperty = new EZData.Property<string>();
    private readonly EZData.Property<string> privateGoogleButtonLocalizationProperty = new EZData.Property<string>();
    private readonly EZData.Property<string> privateGameCenterLocalizationProperty = new EZData.Property<string>();
    /// <summary>
    /// Both availability flags start as false and read as false until something sets them.
    /// </summary>
    private readonly EZData.Property<bool> _privateGameCenterAvailableProperty = new EZData.Property<bool>(false);
    private readonly EZData.Property<bool> _privateGoogleGSAvailableProperty = new EZData.Property<bool>(false);

    public EZData.Property<string> FacebookButtonLocalizationProperty
    {
        get { return privateFacebookButtonLocalizationProperty; }
    }

    public string FacebookButtonLocalization
    {
        get { return FacebookButtonLocalizationProperty.GetValue(); }
        set { FacebookButtonLocalizationProperty.SetValue(value); }
    }

    public EZData.Property<string> GoogleButtonLocalizationProperty
    {
        get { return privateGoogleButtonLocalizationProperty; }
    }

    public string GoogleButtonLocalization
    {
        get { return GoogleButtonLocalizationProperty.GetValue(); }
        set { GoogleButtonLocalizationProperty.SetValue(value); }
    }

    public EZData.Property<string> GameCenterLocalizationProperty
    {
        get { return privateGameCenterLocalizationProperty; }
    }

    public string GameCenterLocalization
    {
        get { return GameCenterLocalizationProperty.GetValue(); }
        set { GameCenterLocalizationProperty.SetValue(value); }
    }

    public EZData.Property<bool> GameCenterAvailableProperty
    {
        get { return _privateGameCenterAvailableProperty; }
    }

    public bool GameCenterAvailable
    {
        get { return GameCenterAvailableProperty.GetValue(); }
        set { GameCenterAvailableProperty.SetValue(value); }
    }

    public EZData.Property<bool> GoogleGSAvailableProperty
    {
        get { return _privateGoogleGSAvailableProperty; }
    }

    public bool GoogleGSAvailable
    {
        get { return GoogleGSAvailableProperty.GetValue(); }
        set { GoogleGSAvailableProperty.SetValue(value); }
    }
}
