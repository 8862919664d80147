/*
 * Tracks timed free prize-box gifts stored in the profile and schedules local reminders for them.
 * A box's cooldown is the gift's open time minus the current server timestamp: zero or less means
 * it can be claimed, and null means the profile has no such gift. HasAvaliableGift schedules
 * reminders on its first call with a loaded profile, then checks every box type. ClaimFreePrizeBox
 * sends a claim to the server; when the response holds prize boxes it schedules reminders again
 * and opens the first closed box. The maps below translate box types into gift types and
 * notification ids.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using EVTELIX.Network.Thrift.Model;

public partial class GiftsManager
{
    private const int DAY_IN_SECONDS = 24 * 60 * 60;

    [Inject]
    private EVTELIX.Network.Client client;
    [Inject]
    private EVTELIX.Settings settings;
    [Inject]
    private PrizeBoxManager prizeBoxManager;
    [Inject]
    private NotificationManager notificationManager;
    [Inject]
    private ApplicationEventDispatcher appDispatcher;

    /// <summary>
    /// Set at the start of scheduling, so HasAvaliableGift schedules reminders only once.
    /// ClaimFreePrizeBox schedules them again regardless of this flag.
    /// </summary>
    private bool isNotificationsSent;

    /// <summary>
    /// Snapshot of one box type used for scheduling. When cooldown is null, the other fields keep
    /// their defaults because CreateGiftNotificationConfig returns early.
    /// </summary>
    private struct GiftNotificationConfig
    {
        public PrizeBoxType type;
        public int? cooldown;
        public string prizeBoxLocalizedLabel;
        public NotificationId notificationId;
        public NotificationId notification24HoursId;
    }

    /// <summary>
    /// Every box type looked up here must be a key, since the dictionary indexer throws
    /// KeyNotFoundException for any other value.
    /// </summary>
    private readonly Dictionary<PrizeBoxType, GiftType> boxGiftMap = new Dictionary<PrizeBoxType, GiftType>()
    {
        { PrizeBoxType.BASIC,   GiftType.BASIC_PRIZE_BOX },
        { PrizeBoxType.ELITE,   GiftType.ELITE_PRIZE_BOX },
        { PrizeBoxType.PRO,     GiftType.PRO_PRIZE_BOX }
    };

    private readonly Dictionary<PrizeBoxType, NotificationId> giftNotificationsID = new Dictionary<PrizeBoxType, NotificationId>()
    {
        { PrizeBoxType.BASIC,   NotificationId.GiftPrizeBoxBasicAvailable },
        { PrizeBoxType.PRO,     NotificationId.GiftPrizeBoxProAvailable },
        { PrizeBoxType.ELITE,   NotificationId.GiftPrizeBoxEliteAvailable}
    };

    private readonly Dictionary<PrizeBoxType, NotificationId> gift24HoursNotificationsID = new Dictionary<PrizeBoxType, NotificationId>()
    {
        { PrizeBoxType.BASIC,   NotificationId.GiftPrizeBoxBasic24HoursReminder },
        { PrizeBoxType.PRO,     NotificationId.GiftPrizeBoxPro24HoursReminder },
        { PrizeBoxType.ELITE,   NotificationId.GiftPrizeBoxElite24HoursReminder}
    };

    public GiftsManager()
    {
    }

    public bool HasAvaliableGift()
    {
        if (settings.Profile == null)
        {
            return false;
        }

        if (!isNotificationsSent)
        {
            PrepareAndSendGiftsNotifications();
        }

        // A box with no gift is skipped, and any box whose cooldown has reached zero makes the
        // answer true.
        foreach (PrizeBoxType type in Enum.GetValues(typeof(PrizeBoxType)))
        {
            var cooldown = GetCooldown(type);
            if (!cooldown.HasValue)
            {
                continue;
            }
            
            if (cooldown.Value <= 0)
            {
                return true;
            }
        }

        return false;
    }

    public int? GetCooldown(PrizeBoxType type)
    {
        var gift = GetGiftByType(type);
        if (gift == null)
        {
            return null;
        }

        // Example: open time 1000 and server time 1200 give -200, a gift that has been ready for
        // 200 seconds.
        return gift.OpenTime - settings.CurrentServerTimestamp;
    }

    public void ClaimFreePrizeBox(PrizeBoxType type, Action<ClaimGiftResponse> callback = null)
    {
        var cooldown = GetCooldown(type);
        // A missing or still-cooling gift reports null to the callback without contacting the
        // server.
        if (!cooldown.HasValue || cooldown.Value > 0)
        {
            callback.Fire(null);
            return;
        }

        var giftType = boxGiftMap[type];

        var request = new ClaimGiftRequest
        {
            GiftType = giftType,
            ProfileVersion = settings.Profile.Version
        };
        client.Send<ClaimGiftRequest, ClaimGiftResponse>(
            Operation.CLAIM_GIFT, 
            request,
            (response) =>
            {
                // When the award contains boxes, reminders are scheduled again and the callback
                // waits until the first closed box has been opened. Otherwise the callback fires
                // at once with the response.
                if (response.AwardResult.CollectedPrize.PrizeBoxes.Count > 0)
                {
                    PrepareAndSendGiftsNotifications();
                    prizeBoxManager.OpenFirstClosedPrizeBox(false, () =>
                    {
                        callback.Fire(response);
                    });
                }
                else
                {
                    callback.Fire(response);
                }

            },
            (e) =>
            {
                // A failed request reports null, the same as an unclaimable gift.
                callback.Fire(null);
            });
    }

    private EVTELIX.Network.Thrift.Model.Gift GetGiftByType(PrizeBoxType type)
    {
        if (settings.Profile == null || settings.Profile.Gifts == null)
        {
            return null;
        }

        var giftType = boxGiftMap[type];
        var result = new EVTELIX.Network.Thrift.Model.Gift();
        // TryGetValue sets result to null when the gift type is absent, so the object created on
        // the line above never reaches the caller in that case.
        settings.Profile.Gifts.TryGetValue(giftType, out result);

        return result;
    }

    private void PrepareAndSendGiftsNotifications()
    {
        isNotificationsSent = true;

        var notificationsSetup = PrepareNotificationsConfigs();
        for (int i = 0; i < notificationsSetup.Count; i++)
        {
            // The threshold is one day past this gift's opening. Example with cooldowns 100 and
            // 90000: for the first gift the threshold is 86500 and only 100 fits, so the count is
            // 1 and the single-gift text is used. For the second the threshold is 176400 and both
            // fit, giving 2 and the plural text.
            var cooldown = notificationsSetup[i].cooldown.Value + DAY_IN_SECONDS;
            var numOfGiftsAvaliableIn24Hours = NumOfGiftsAvaliableAfterTime(notificationsSetup, cooldown);

            SendGiftNotification(notificationsSetup[i]);
            SendGift24HoursNotification(notificationsSetup[i],  numOfGiftsAvaliableIn24Hours == 1);
        }
    }

    /// <summary>
    /// Only box types that currently have a gift get a config, so later steps can read
    /// cooldown.Value.
    /// </summary>
    private List<GiftNotificationConfig> PrepareNotificationsConfigs()
    {
        var result = new List<GiftNotificationConfig>();

        foreach (PrizeBoxType type in Enum.GetValues(typeof(PrizeBoxType)))
        {
            var setup = CreateGiftNotificationConfig(type);
            if (setup.cooldown.HasValue)
            {
                result.Add(setup);
            }  
        }

        return result;
    }

    private int NumOfGiftsAvaliableAfterTime(List<GiftNotificationConfig> notificationsSetup, int timeInSeconds)
    {
        return notificationsSetup.Count(notificationSetup => {
            var cooldown = notificationSetup.cooldown;
            return cooldown.HasValue && cooldown <= timeInSeconds;
        });
    }

    private void SendGiftNotification(GiftNotificationConfig notificationSetup)
    {
        var prizeBoxLocalizedName = notificationSetup.prizeBoxLocalizedLabel;
        // A gift that is already ready gets no availability reminder. A pending one is scheduled
        // after its remaining cooldown.
        if (notificationSetup.cooldown.HasValue && notificationSetup.cooldown > 0)
        {
            notificationManager.SendNotification(
                notificationSetup.notificationId,
                "labelIDFreeCrateTicker".Localize(prizeBoxLocalizedName),
                notificationSetup.cooldown.Value);
        }
    }

    private void SendGift24HoursNotification(GiftNotificationConfig notificationSetup, bool isSingleGiftAvaliableIn24Hours)
    {
        var notification24HoursCooldown = notificationSetup.cooldown.Value + DAY_IN_SECONDS;
        // Gifts that have been ready for a full day or more are skipped. Otherwise the reminder
        // fires one day after the gift opens.
        if (notification24HoursCooldown <= 0)
        {
            return;
        }

        // The single text names the box. The plural text is used when more than one gift will be
        // open by then.
        var text = isSingleGiftAvaliableIn24Hours ? 
            "labelIDFreeCrateWaitPush".Localize(notificationSetup.prizeBoxLocalizedLabel) : 
            "labelFreeCratesWaitPush".Localize();

        notificationManager.SendNotification(notificationSetup.notification24HoursId, text, notification24HoursCooldown);
    }

    private GiftNotificationConfig CreateGiftNotificationConfig(PrizeBoxType type)
    {
        var result = new GiftNotificationConfig();
        result.type = type;
        result.cooldown = GetCooldown(type);
        if (!result.cooldown.HasValue)
        {
            return result;
        }

        result.prizeBoxLocalizedLabel = prizeBoxManager.GetPrizeBoxLabelLocalizedOriginal(type);
        result.notificationId = giftNotificationsID[type];
        result.notification24HoursId = gift24HoursNotificationsID[type];
        return result;
    }

}
