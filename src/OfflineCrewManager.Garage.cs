using System;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;

/// <summary>
/// The garage's engine repair offline, which the first commit's offline crew leaves out: the
/// price the garage passes is taken, its gold too, and the profile's change is told (the top bar
/// shows the funds left).
/// </summary>
public partial class OfflineCrewManager
{
    [Inject]
    private ApplicationEventDispatcher applicationEventDispatcher;

    public override void RepairEngine(EVTELIX.Profile profile, PlayerCar playerCar, Price price, Action onRepaired)
    {
        playerCar.EngineBlown = false;
        profile.Funds -= price.Amount;
        profile.PremiumFunds -= price.PremiumAmount;
        applicationEventDispatcher.FireOnProfileUpdate(profile, profile.Thrift);
        applicationEventDispatcher.FireOnProfileAfterUpdate(profile);
        UpdateReadyMarks();
        onRepaired();
    }
}
