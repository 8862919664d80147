// Stands in for the KTPlay social SDK (KTPlay, KTAccountManager, KTAnalytics, KTLeaderboard, KTLogInfoWindow and their data): no KTPlay service on this machine, so it is never enabled and no one is signed in.
using System;
using System.Collections;
using System.Collections.Generic;

public class KTError
{
    public int code;
    public string description;

    internal static KTError NotAvailable() => new KTError { code = 1, description = "KTPlay is not available" };
}

public class KTUser
{
    public string userId, headerUrl, nickname, snsUserId, loginType, gameUserId, scoreTag;
    public int gender, score;
    public long rank, originScore;
    public bool needPresentNickname, isNicknameChanged;
}

public class KTPlayRewardsItem
{
    public string name, typeId;
    public long value;
}

public class KTPlayReward
{
    public ArrayList items = new ArrayList();
    public string messageId, ktUserId, gameUserId;
}

public static class KTPlay
{
    public enum KTInterstialNotificationEvent
    {
        InterstitialNotificationWillAppear,
        InterstitialNotificationDidCancel,
        InterstitialNotificationDidFinish,
    }

    static Action viewDidAppear, viewDidDisappear, soundStart, soundStop;
    static Action<KTPlayReward> didDispatchRewards;
    static Action<bool> activityStatusChanged, availabilityChanged;
    static Action<string> deepLink;
    static bool notificationEnabled = true;

    /// <summary>
    /// These delegates are only stored and never called here, while the SDK calls them when its
    /// events happen.
    /// </summary>
    public static void SetViewDidAppearDelegate(Action callback) => viewDidAppear = callback;
    public static void SetViewDidDisappearDelegate(Action callback) => viewDidDisappear = callback;
    public static void SetSoundStartDelegate(Action callback) => soundStart = callback;
    public static void SetSoundStopDelegate(Action callback) => soundStop = callback;
    public static void SetDidDispatchRewardsDelegate(Action<KTPlayReward> callback) => didDispatchRewards = callback;
    public static void SetActivityStatusChangedDelegate(Action<bool> callback) => activityStatusChanged = callback;
    public static void SetAvailabilityChangedDelegate(Action<bool> callback) => availabilityChanged = callback;
    public static void SetDeepLinkDelegate(Action<string> callback) => deepLink = callback;
    public static void SetNotificationEnabled(bool enabled) => notificationEnabled = enabled;

    /// <summary>The service is never reached here, so it is never enabled and its view never shows.</summary>
    public static bool IsEnabled() => false;
    public static bool IsShowing() => false;
    public static void Show() { }
    public static void Dismiss() { }
    public static void ShareImageToKT(string imagePath, string title, string description) { }
    public static void ShareVideoToKT(string videoPath, string title, string description) { }
    public static bool HasInterstitialNotification(string interstitialId) => false;
    public static void RequestInterstitialNotification(string interstitialId) { }
    public static bool SetLanguage(string preferredLanguage, string alternateLanguage) => false;
    public static void OpenDeepLink(string link) { }

    /// <summary>With no notification to show, the caller hears straight away that it finished.</summary>
    public static void ShowInterstitialNotification(string interstitialId, Action<string, KTInterstialNotificationEvent> callback)
        => callback?.Invoke(interstitialId, KTInterstialNotificationEvent.InterstitialNotificationDidFinish);
}

public static class KTAccountManager
{
    static Action<bool, KTUser> loginStatusChanged;
    static int profileLocks;

    public static void SetLoginStatusChangeDelegate(Action<bool, KTUser> callback) => loginStatusChanged = callback;
    public static bool isLoggedIn() => false;
    public static KTUser CurrentAccount() => null;
    public static void Logout() { }
    public static void setUserProfileLocks(int locks) => profileLocks = locks;
    public static void ShowLoginView(bool closeable, Action<KTUser, KTError> callback) => callback?.Invoke(null, KTError.NotAvailable());
    public static void LoginWithGameUser(string gameUserId, Action<KTUser, KTError> callback) => callback?.Invoke(null, KTError.NotAvailable());
    public static void GetUserProfile(string userId, Action<KTUser, KTError> callback) => callback?.Invoke(null, KTError.NotAvailable());
    public static void UpdateProfile(string nickname, string avatarPath, int gender, Action<bool, KTUser, KTError> callback) => callback?.Invoke(false, null, KTError.NotAvailable());
}

public static class KTAnalytics
{
    /// <summary>Events and user properties stay on this machine.</summary>
    public static readonly List<KeyValuePair<string, Hashtable>> Events = new List<KeyValuePair<string, Hashtable>>();
    public static readonly Dictionary<string, object> UserProperties = new Dictionary<string, object>();

    public static void LogEvent(string eventId, Hashtable attributes) => Events.Add(new KeyValuePair<string, Hashtable>(eventId, attributes));
    public static void SetUserProperty(string key, string value) => UserProperties[key] = value;
    public static void SetUserProperty(string key, int value) => UserProperties[key] = value;
}

public static class KTLeaderboard
{
    public static void ReportScore(long score, string leaderboardId, string scoreTag, Action<string, KTError> callback) => callback?.Invoke(leaderboardId, KTError.NotAvailable());
}

public static class KTLogInfoWindow
{
    public static readonly List<string> Lines = new List<string>();

    public static void Info(string line) => Lines.Add(line);
}
