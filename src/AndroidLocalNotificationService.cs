/*
 * Schedules Android local notifications around app suspension. On suspend it passes each pending
 * notification to the native service through the base class's Notify, then starts that service. On
 * resume it destroys the service again. Init runs the resume path once, and the inited flag makes
 * InitAndroid run only on first use.
 */
using UnityEngine;

public class AndroidLocalNotificationService : LocalNotificationService
{
    [Inject]
    private ApplicationEventDispatcher appEventDispatcher;

    public AndroidLocalNotificationService()
    {
        appEventDispatcher.OnSuspend += OnSuspend;
        appEventDispatcher.OnResume += OnResume;
    }

    public override void Init()
    {
        base.Init();
        OnResume();
    }

    private bool inited;

    private readonly NotificationService notificationService = new NotificationService();

    private void InitService()
    {
        if (inited)
        {
            return;
        }

        notificationService.InitAndroid();
        inited = true;
    }

    protected void OnSuspend()
    {
        InitService();
        Notify();
        notificationService.StartNotificationService();
    }

    protected void OnResume()
    {
        InitService();
        notificationService.DestroyNotificationService();
    }

    protected override void CreateNotification(LocalNotificationParams data)
    {
        // Text is forwarded twice, after the title and after the delay; the trailing false is
        // passed unchanged.
        var data2 = new NotificationParams(data.DelayInSeconds, data.Text, data.Title, data.Text, false);
        notificationService.CreateNotificationEvent(data2);
    }
}
