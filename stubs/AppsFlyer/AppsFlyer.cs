// Stands in for the AppsFlyer SDK: keeps its settings on this machine and reaches no host, so no conversion data ever arrives.
public static class AppsFlyer
{
    public static string DevKey { get; private set; }
    public static string AppId { get; private set; }

    public static void init(string devKey) => DevKey = devKey;

    public static void setAppID(string appId) => AppId = appId;

    /// <summary>Conversion data would come back from AppsFlyer's servers by a message to the callback object; none is reached.</summary>
    public static void loadConversionData(string callbackObject, string callbackMethod, string callbackFailedMethod)
    {
    }
}
