/*
 * Base result data holding only the player's statistics, in a field left out of serialization.
 */
using System;
using EVTELIX;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;

/// Неполноценный результат сражения (Только игрок)
public abstract class VMAbstractResultScreenAlone: ViewModelWithContextAbstract
{
    [NonSerialized]
    public FullPlayerStatistics playerStatistics;
}
