// Stand-in for the Unity engine: the platform around the game. The device is a plain one with no
// store services: the Java side answers from a small table of what such a device reports, and the
// platform's social services sign in the device's own made-up player when asked.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaException : Exception
    {
        public AndroidJavaException(string message) : base(message) { }
    }

    /// <summary>A Java object on the stand-in device: named fields and methods, as its class gives them.</summary>
    public class AndroidJavaObject : IDisposable
    {
        /// <summary>The device's classes: class name to the object holding its statics.</summary>
        public static readonly Dictionary<string, AndroidJavaObject> Classes = new Dictionary<string, AndroidJavaObject>();

        readonly Dictionary<string, object> fields = new Dictionary<string, object>();
        readonly Dictionary<string, Func<object[], object>> methods = new Dictionary<string, Func<object[], object>>();
        public string className { get; }

        static AndroidJavaObject()
        {
            var activity = new AndroidJavaObject();
            var packageManager = new AndroidJavaObject();
            activity.Define("getPackageName", a => Application.identifier);
            activity.Define("getPackageManager", a => packageManager);
            activity.Define("getSystemService", a => null);
            packageManager.Define("getPackageInfo", a =>
            {
                // The game and the Facebook app are installed.
                if ((string)a[0] != Application.identifier && (string)a[0] != "com.facebook.katana") throw new AndroidJavaException("android.content.pm.PackageManager$NameNotFoundException: " + a[0]);
                var info = new AndroidJavaObject();
                info.fields["versionName"] = Application.version;
                int.TryParse(Application.version.Replace(".", ""), out int code);
                info.fields["versionCode"] = code;
                return info;
            });
            foreach (var name in new[] { "com.unity3d.player.UnityPlayer", "com.cyrevex.nno.N2OMainActivity" })
                Classes[name] = new AndroidJavaObject { fields = { ["currentActivity"] = activity } };
            // The game's local notifications plug-in: the alarms it has set, each a list of its
            // arguments (delay in seconds, ticker, title, text, vibration), told in the device's log.
            var notifications = new AndroidJavaObject();
            var scheduled = new List<object[]>();
            notifications.fields["scheduled"] = scheduled;
            notifications.Define("schedule", a => { scheduled.Add(a); Debug.Log("Device alarm in " + a[0] + " s: " + a[3]); return null; });
            notifications.Define("cancelAll", a => { if (scheduled.Count > 0) Debug.Log("Device alarms cancelled: " + scheduled.Count); scheduled.Clear(); return null; });
            Classes["com.cyrevex.nno.LocalNotifications"] = notifications;
        }

        AndroidJavaObject() { }
        public AndroidJavaObject(string className, params object[] args)
        {
            this.className = className;
            if (!Classes.ContainsKey(className)) throw new AndroidJavaException("java.lang.ClassNotFoundException: " + className);
        }

        /// <summary>Adds a method to this object (the host may add to the device this way).</summary>
        public void Define(string method, Func<object[], object> body) { methods[method] = body; }
        public void Set<T>(string field, T value) { Statics.fields[field] = value; }

        protected virtual AndroidJavaObject Statics { get { return this; } }

        static T As<T>(object v) { return v == null ? default : (T)v; }

        public T Get<T>(string field)
        {
            if (!Statics.fields.TryGetValue(field, out var v)) throw new AndroidJavaException("java.lang.NoSuchFieldError: " + field);
            return As<T>(v);
        }
        public T Call<T>(string method, params object[] args)
        {
            if (!Statics.methods.TryGetValue(method, out var m)) throw new AndroidJavaException("java.lang.NoSuchMethodError: " + method);
            return As<T>(m(args));
        }
        public void Call(string method, params object[] args) { Call<object>(method, args); }
        public T GetStatic<T>(string field) { return Get<T>(field); }
        public T CallStatic<T>(string method, params object[] args) { return Call<T>(method, args); }
        public void CallStatic(string method, params object[] args) { Call<object>(method, args); }
        public void Dispose() { }
    }

    /// <summary>A Java class on the stand-in device: its statics. A class the device lacks can't be found.</summary>
    public class AndroidJavaClass : AndroidJavaObject
    {
        readonly AndroidJavaObject statics;
        public AndroidJavaClass(string className) : base(className) { statics = Classes[className]; }
        protected override AndroidJavaObject Statics { get { return statics; } }
    }

    public class AndroidJavaProxy
    {
        public readonly string javaInterface;
        public AndroidJavaProxy(string javaInterface) { this.javaInterface = javaInterface; }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        string userName { get; }
        string id { get; }
        void Authenticate(Action<bool> callback);
    }

    public interface IAchievement
    {
        string id { get; }
        bool completed { get; }
    }
}

namespace UnityEngine
{
    public static class Social
    {
        // The device's own player, a made-up account named after the device: signed in once asked.
        class LocalUser : SocialPlatforms.ILocalUser
        {
            public bool authenticated { get; private set; }
            public string userName { get { return authenticated ? "Player" : ""; } }
            public string id { get { return authenticated ? "device-" + SystemInfo.deviceUniqueIdentifier : "0"; } }
            public void Authenticate(Action<bool> callback) { authenticated = true; callback(true); }
        }
        public static SocialPlatforms.ILocalUser localUser { get; private set; } = new LocalUser();

        /// <summary>A new process: nobody signed in yet.</summary>
        internal static void Forget() { localUser = new LocalUser(); }

        // The platform holds no achievements for the game: it lists none, takes no reports and shows no UI.
        public static void LoadAchievements(Action<SocialPlatforms.IAchievement[]> callback) { callback(new SocialPlatforms.IAchievement[0]); }
        public static void ReportProgress(string achievementID, double progress, Action<bool> callback) { callback(false); }
        public static void ShowAchievementsUI() { }
    }

    public static class Handheld
    {
        public static void Vibrate() { }
        public static bool use32BitDisplayBuffer { get; set; } = true;
    }
}
