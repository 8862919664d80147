/*
 * Result data for a two-sided battle, adding non-serialized opponent statistics beside the
 * player's.
 */
using System;
using EVTELIX;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;

/// Полноценный результат сражения
public abstract class VMAbstractResultScreen : VMAbstractResultScreenAlone
{
    [NonSerialized]
    public FullStatistics opponentStatistics;
}
