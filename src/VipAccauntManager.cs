using System;
using System.Collections.Generic;
using UnityEngine;
using EVTELIX;
using EVTELIX.Network;
using EVTELIX.Network.Thrift.Model;

public class VipAccauntManager : InjectReceiver
{
    [Inject]
    Settings settings;
    [Inject]
    Client client;
    [Inject]
    UIManager uiManager;

    /// <summary>
    /// Level and points read as 0 when Vip or its Status is null.
    /// </summary>
    public int CurrentVipLevel { get { return IsVipStatusEarned() ? settings.Profile.Vip.Level : 0; } }
    public int CurrentVipPoints { get { return IsVipStatusEarned() ? settings.Profile.Vip.Points : 0; } }

    // Current Vip Config
    public bool IsVipConfigurated()
    {
        return false;
    }

    // VIP Status

    public bool IsVipStatusActive()
    {
        return IsVipConfigurated() && IsVipStatusEarned() && GetVipStatusTimeLeftInSeconds() > 0;
    }

    public int GetVipStatusTimeLeftInSeconds()
    {
        // Returns -1 when there is no active interval. Otherwise it is Ends minus server time, so
        // it goes negative after expiry. Example: Ends 1000, timestamp 940 gives 60.
        return settings.Profile.Vip.Status.ActiveInterval == null ? -1 : settings.Profile.Vip.Status.ActiveInterval.Ends - settings.CurrentServerTimestamp;
    }

    public void PurchaseVipStatusExtend(Action onSuccess = null, Action onFail = null)
    {
        var request = new PurchaseVipStatusRequest() { VipStatusPurchase = settings.Config.VipConfig.VipStatusPurchase };
        
        // Funds are checked locally. When they are short, the premium screen opens and neither
        // callback runs.
        if (settings.Profile.PremiumFunds >= settings.Config.VipConfig.VipStatusPurchase.Gold)
        {
            client.Send<PurchaseVipStatusRequest, PurchaseVipStatusResponse>(Operation.PURCHASE_VIP_STATUS, request,
            response =>
            {
                onSuccess.Fire();
            },
            ex =>
            {
                onFail.Fire();
            });
        }
        else
        {
            uiManager.Open<NotEnoughPremiumController>();
        }
    }

    public Prize CollectPrizesFromReachedLevels()
    {
        var prizeList = new List<Prize>();
        // Covers levels from the last seen popup up to the current level, exclusive. Example: last
        // seen 2, level 5 reads indices 2, 3 and 4. Levels must hold at least Vip.Level entries.
        for (int i = settings.Profile.CrossSessionData.LastSeenVipLevelPopup; i < settings.Profile.Vip.Level; i++)
        {
            prizeList.Add(settings.Config.VipConfig.Levels[i].Prize);
        }
        return prizeList == null ? null : prizeList.UniteToPrize();
    }

    public bool ShouldShowNewLevelPopup()
    {
        return IsVipConfigurated() && CurrentVipLevel != 0 && settings.Profile.CrossSessionData.LastSeenVipLevelPopup != CurrentVipLevel;
    }

    bool IsVipStatusEarned()
    {
        return settings.Profile.Vip != null && settings.Profile.Vip.Status != null;
    }

}
