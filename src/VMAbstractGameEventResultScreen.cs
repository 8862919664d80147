using System;
using EVTELIX.Network.Thrift.Model;

/// Полноценный результат с игровым эвентом
public abstract class VMAbstractGameEventResultScreen : VMAbstractResultScreen
{
    /// <summary>
    /// The event this result belongs to. It is set at runtime and not serialized.
    /// </summary>
    [NonSerialized]
    public GameEvent gameEvent;
}
