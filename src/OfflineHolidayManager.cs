using System;
using System.Collections.Generic;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// The offline mode's holiday quests: the award of a finished quest is paid on the device, in gold,
/// a fixed amount for each quest point, once per holiday.
/// </summary>
public class OfflineHolidayManager : HolidayManager
{
    private const int PremiumPerNode = 10;

    protected override void SendRewardRequest(Action onSuccess, Action<Exception> onFail)
    {
        var profile = Settings.Profile;
        var holiday = Settings.Config.SpecialAppearanceConfig.SpecialAppearance;
        if (profile.Thrift.SpecialEventsAwards == null)
        {
            profile.Thrift.SpecialEventsAwards = new Dictionary<SpecialAppearance, Price>();
        }
        if (!profile.SpecialEventsAwards.ContainsKey(holiday))
        {
            var award = new Price { PremiumAmount = PremiumPerNode * TotalNodes };
            profile.SpecialEventsAwards[holiday] = award;
            profile.PremiumFunds += award.PremiumAmount;
        }
        onSuccess.Fire();
    }
}
