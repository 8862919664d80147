/*
 * Logs each notification to the Unity console between separator lines through
 * LocalNotificationParams.ToString, without scheduling anything.
 */
using UnityEngine;

public class EditorLocalNotificationService : LocalNotificationService
{
    public EditorLocalNotificationService()
    {
        Debug.Log("Editor Notification Service started");
    }

    protected override void CreateNotification(LocalNotificationParams data)
    {
        Debug.Log("------------------------");
        Debug.Log(data);
        Debug.Log("------------------------");
    }
}
