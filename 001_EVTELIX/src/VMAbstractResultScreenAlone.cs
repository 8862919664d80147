using System;
using EVTELIX;
using N2O.PlayerCars;

/// Неполноценный результат сражения (Только игрок)
public abstract class VMAbstractResultScreenAlone: ViewModelWithContextAbstract
{
    /// <summary>
    /// The player's statistics, read by ResultScreenPanel. They are not serialized.
    /// </summary>
    [NonSerialized]
    public FullPlayerStatistics playerStatistics;
}
