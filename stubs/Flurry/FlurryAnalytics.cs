// Stands in for the Flurry analytics SDK: events are kept in memory on this machine and sent nowhere.
using System.Collections.Generic;

public class FlurryAnalytics
{
    static FlurryAnalytics instance;

    /// <summary>Every event logged, with its "key:value" parameters.</summary>
    public readonly List<KeyValuePair<string, string[]>> Events = new List<KeyValuePair<string, string[]>>();

    public static FlurryAnalytics Instance() => instance ?? (instance = new FlurryAnalytics());

    public void LogEvent(string eventName, string[] parameters) => Events.Add(new KeyValuePair<string, string[]>(eventName, parameters));
}
