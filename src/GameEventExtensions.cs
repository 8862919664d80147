using System.Collections.Generic;
using System.Linq;
using EVTELIX.Network.Thrift.Model;

public static class GameEventExtensions
{
    /// <summary>
    /// The first event of the type, or null.
    /// </summary>
    public static GameEvent GetEvent(this IEnumerable<GameEvent> events, EventType eventType)
    {
        return events.FirstOrDefault(e => e.Type == eventType);
    }
}
