/*
 * Adds two button-label strings on top of the rank icon and rank points that the base class
 * computes. Both labels begin as the Property's default value until a caller sets them. The empty
 * constructor leaves setup to the base constructor, which injects settings and fills in the rank
 * values.
 */
using EZData;

public class VMProfileEditContext : VMProfileUserRankContext
{
    private readonly Property<string> privateFacebookButtonLocalizationProperty = new Property<string>();
    public Property<string> FacebookButtonLocalizationProperty
    {
        get { return privateFacebookButtonLocalizationProperty; }
    }
    public string FacebookButtonLocalization
    {
        get { return FacebookButtonLocalizationProperty.GetValue(); }
        set { FacebookButtonLocalizationProperty.SetValue(value); }
    }

    private readonly Property<string> privateGoogleButtonLocalizationProperty = new Property<string>();
    public Property<string> GoogleButtonLocalizationProperty
    {
        get { return privateGoogleButtonLocalizationProperty; }
    }
    public string GoogleButtonLocalization
    {
        get { return GoogleButtonLocalizationProperty.GetValue(); }
        set { GoogleButtonLocalizationProperty.SetValue(value); }
    }

    public VMProfileEditContext()
    {

    }
}
