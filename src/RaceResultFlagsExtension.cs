/// <summary>
/// HasFlag is true only when every bit of query is set in item; Match returns just the bits the two
/// share.
/// </summary>
public static class RaceResultFlagsExtension
{
    public static bool HasFlag(this RaceResultFlags item, RaceResultFlags query)
    {
        return (item & query) == query;
    }

    public static RaceResultFlags Match(this RaceResultFlags item, RaceResultFlags query)
    {
        return (item & query);
    }
}
