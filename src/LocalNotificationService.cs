/*
 * Base class for platform notification services; it turns state in the injected Settings profile
 * into notification requests. GetAllNotifications appends crew wake-up reminders first, then the
 * current car's event reminder. Notify hands each request to the subclass's CreateNotification and
 * returns whether there was at least one. When Notify runs is decided by the subclass.
 */
using System.Collections.Generic;
using UnityEngine;
using EVTELIX;

public abstract class LocalNotificationService : InjectTarget
{
    [Inject]
    private Settings settings;

    protected LocalNotificationService()
    {
    }

    public virtual void Init()
    {
    }

    protected abstract void CreateNotification(LocalNotificationParams data);

    protected bool Notify()
    {
        var hasData = false;
        var notifications = GetAllNotifications();

        foreach (var notification in notifications)
        {
            CreateNotification(notification);
            hasData = true;
        }

        return hasData;
    }

    protected List<LocalNotificationParams> GetAllNotifications()
    {
        var list = new List<LocalNotificationParams>();
        GetCrewNotifications(list);
        GetRCEventNotification(list);
        return list;
    }

    protected void GetCrewNotifications(List<LocalNotificationParams> list)
    {
       if (settings.Profile == null || settings.Profile.Crew == null)
            return;

       foreach (var c in settings.Profile.Crew)
       {
           // Skips crew types whose warning the player switched off in Options.
           if (!Options.GetWarnCrewNotification(c.Key))
               continue;

           var member = c.Value;

           if (member.IsSleeping(settings.CurrentServerTime))
           {
               // Builds a localization key from "label" plus the crew key's name, lowercased and
               // passed through ToTitleCase, and inserts the localized speciality into the
               // notification text.
               var crewSpecialityStr = string.Format("label{0}", c.Key.ToString().ToLower().ToTitleCase());
               var crewSpeciality = crewSpecialityStr.Localize();
               var textParam = string.Format("labelNotificationCrew".Localize(), crewSpeciality);
               // The wake-up time's integer value is used directly as the delay.
               var timeToWakeUp = member.TimeToWakeUp(settings.CurrentServerTime).Value;

               list.Add(new LocalNotificationParams(timeToWakeUp, "facebookShareLinkName".Localize(), textParam));
           }
       }
    }

    protected void GetRCEventNotification(List<LocalNotificationParams> list)
    {
        if (settings.Profile == null || !Options.WarnRCEventNotification)
        {
            return;
        }

        // NextEventActivationTime is nullable; a null value means there is no pending event to
        // announce.
        var expiredDateTime = settings.Profile.PlayerCars.CurrentCar.NextEventActivationTime;
        if (expiredDateTime == null)
        {
            return;
        }

        var timeDiff = expiredDateTime.Value - settings.CurrentServerTime;
        // Events already due produce no notification; otherwise the remaining time is truncated to
        // whole seconds, e.g. 90.7 s becomes 90.
        if (timeDiff <= System.TimeSpan.Zero)
        {
            return;
        }

        var param = new LocalNotificationParams((int) timeDiff.TotalSeconds, "facebookShareLinkName".Localize(), "labelNotificationRC".Localize());
        list.Add(param);
    }

}
