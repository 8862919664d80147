/*
 * Offline crew actions applied straight to the locally held profile (funds, premium funds, race
 * counters, crew timestamps, car state), each ending in the success callback. Promoter and manager
 * purchases fire the profile update and after-update events, and together with engine repair they
 * refresh ready marks after the change. The racer flow records a work in StartRacerRace, may pay
 * to skip the remaining time in ForceRacerRace, then pays out through ApplyReward via
 * ClaimRacerReward or FinishRacer, or opens the racer screen instead.
 */
using System;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;
using EVTELIX.Network.Thrift.Model;

public partial class OfflineCrewManager : CrewManager
{
    [Inject]
    private UIManager uiManager;
    public OfflineCrewManager()
    {
    }

    public override void RepairEngine(Action onSuccess, long carId)
    {
        var car = settings.Profile.PlayerCars.GetCarById(carId);
        car.EngineBlown = false;
        settings.Profile.Funds -= car.ThriftPlayerCar.EngineBlownRepairCost;
        UpdateReadyMarks();
        onSuccess();
    }

    public override void UsePromoter(Price price, int? itemPriceId, EventType? creatingEventType, Action onSuccess, Action onFailure)
    {
        settings.Profile.GetCrewMember(CrewSpeciality.PROMOTER).LastUseTime = DateUtils.ToUnixTimestamp(DateTime.Now);
        if(creatingEventType != null)
        {
            // The event of this type the promoter assigns to the current car (made when the car
            // has none).
            var evt = settings.Profile.PlayerCars.CurrentCar.FindEventByType((EventType)creatingEventType);
            // A car without an event of the type gets one: creating it is the promoter's job.
            if (evt == null)
            {
                evt = new GameEvent(OfflineGameEventManager.CreateEvent((EventType)creatingEventType, 1));
                settings.Profile.PlayerCars.CurrentCar.Events.Add(evt);
            }
                evt.State = EventState.ASSIGNED;
        }
        // Premium funds are charged and the profile events fired before PromoterRacesCount grows
        // by 10, so listeners of those two events still see the old count.
        settings.Profile.PremiumFunds -= price.PremiumAmount;
        applicationEventDispatcher.FireOnProfileUpdate(settings.Profile, settings.Profile.Thrift);
        applicationEventDispatcher.FireOnProfileAfterUpdate(settings.Profile);
        settings.Profile.PromoterRacesCount += 10;
        UpdateReadyMarks();
        onSuccess.Fire();
    }

    /// <summary>
    /// A pack of races (the free one holds 5) is paid for and its races added to those left.
    /// </summary>
    public override void UseCrewManager(Price price, int? itemPriceId, Action onSuccess)
    {
        settings.Profile.Funds -= price.Amount;
        settings.Profile.PremiumFunds -= price.PremiumAmount;
        applicationEventDispatcher.FireOnProfileUpdate(settings.Profile, settings.Profile.Thrift);
        applicationEventDispatcher.FireOnProfileAfterUpdate(settings.Profile);
        // Pack size comes from the price id: the 10, 50 and 200 race ids add that many, any other
        // id or null adds 5; e.g. a 50-race id with 30 races left gives 80.
        settings.Profile.ManagerRacesCount += itemPriceId == network_commonConstants.CREW_MANAGER_10_RACES_PRICE_ID ? 10
            : itemPriceId == network_commonConstants.CREW_MANAGER_50_RACES_PRICE_ID ? 50
            : itemPriceId == network_commonConstants.CREW_MANAGER_200_RACES_PRICE_ID ? 200 : 5;
        // The cross-session maximum only rises: with 80 races and a maximum of 60 it becomes 80,
        // with 40 it stays 60.
        if (settings.Profile.ManagerRacesCount > settings.Profile.CrossSessionData.ManagerRacesMaximum)
        {
            settings.Profile.CrossSessionData.ManagerRacesMaximum = settings.Profile.ManagerRacesCount;
        }
        UpdateReadyMarks();
        onSuccess.Fire();
    }

    public override void StartRacerRace(CrewRacerWorkType workType, long carId, Action onSuccess)
    {
        var crewMember = settings.Profile.GetCrewMember(CrewSpeciality.RACER);
        var crewRacer = crewMember.RacerDetails;
        crewMember.LastUseTime = DateUtils.ToUnixTimestamp(DateTime.Now);
        crewRacer.CurrentWorkType = workType;
        crewRacer.Works[workType].PlayerCarId = carId;
        onSuccess.Fire();
    }

    public override void ForceRacerRace()
    {
        var crewMember = settings.Profile.GetCrewMember(CrewSpeciality.RACER);
        var crewRacer = crewMember.RacerDetails;
        var workType = crewRacer.CurrentWorkType;

        // Remaining time is the work's length minus the time since last use, rounded up to whole
        // hours: a 7200 s work started 30 minutes ago leaves 1.5 h, so 2 hours are charged.
        TimeSpan time = new TimeSpan(0, 0, crewRacer.Works[workType].WorkTimeInSeconds);
        time -= crewMember.GetTimeSinceLastUsage(settings.CurrentServerTime);
        int hours = (int)Math.Ceiling(time.TotalHours);
        
        var price = settings.GetPrice(settings.Config.CrewRacerConfig.WorksConfig[workType].SpeedUpPriceId);
        // The speed-up price counts per hour, so its premium amount is multiplied by the rounded
        // hours before leaving PremiumFunds.
        price.PremiumAmount *= hours;
        settings.Profile.PremiumFunds -= price.PremiumAmount;

        var currentWork = crewRacer.Works[crewRacer.CurrentWorkType];
        currentWork.WorkTimeInSeconds = 0;
        ClaimRacerReward(false);
    }


    public override void ClaimRacerReward(bool skipCheckReward = false)
    {
        // With a reward ready, or the check skipped, the reward is applied and then the main
        // screen launched; otherwise the racer screen opens unless it is already active.
        if (HasRacerReward() || skipCheckReward)
        {
            OnReceiveRacerReward(ApplyReward(), LaunchMainScreen);
        }
        else if(!(uiManager.ActiveScreen is CrewRacerScreen))
        {
            uiManager.Open<CrewRacerScreen>();
        }
    }

    public override void FinishRacer(Action onDone)
    {
        // Same branching as ClaimRacerReward, but onDone follows the reward or the racer screen
        // closing; if that screen is already active, onDone is not called here.
        if (HasRacerReward())
        {
            OnReceiveRacerReward(ApplyReward(), onDone);
        }
        else if (!(uiManager.ActiveScreen is CrewRacerScreen))
        {
            uiManager.Open<CrewRacerScreen>().OnClosed += onDone;
        }
    }

    private CrewRacerResponse ApplyReward()
    {
        CrewMember crewMember = settings.Profile.GetCrewMember(CrewSpeciality.RACER);
        CrewRacer crewRacer = crewMember.RacerDetails;
        // The cooldown end comes from the current work type's config; clearing the currentWorkType
        // isset flag afterwards marks the racer as having no current work.
        var cooldownInSeconds = settings.Config.CrewRacerConfig.WorksConfig[crewMember.RacerDetails.CurrentWorkType].CooldownInSeconds;
        GetCrewRacerActiveWork().WorkCooldownEndTime = DateUtils.ToUnixTimestamp(DateTime.Now) + cooldownInSeconds;

        crewRacer.__isset.currentWorkType = false;

        // Every reward is a flat 1000 funds, both reported as the collected prize and added to the
        // profile.
        var response = new CrewRacerResponse();
        response.AwardResult = new EVTELIX.Network.Thrift.Model.PrizeAwardResult();
        response.AwardResult.CollectedPrize = new Prize();
        response.AwardResult.CollectedPrize.Funds = 1000;
        settings.Profile.Funds += 1000;
        applicationEventDispatcher.FireOnProfileUpdate(settings.Profile, settings.Profile.Thrift);

        return response;
    }
}
