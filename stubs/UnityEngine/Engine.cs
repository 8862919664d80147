// Stand-in for the Unity engine: the frame loop and the scene table that the host drives.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// What the engine itself does between the scripts: calls the life cycle, steps coroutines and
    /// delayed calls, and builds a scene from the host's table when the game loads one.
    /// </summary>
    public static partial class Engine
    {
        internal enum Phase { Update, Fixed, EndOfFrame }

        internal class Timer
        {
            public MonoBehaviour owner;
            public string name;
            public float due, repeat;
            public Action action;
            public void Cancel() { owner?.invokes.Remove(this); timers.Remove(this); }
        }

        internal static readonly List<Coroutine> running = new List<Coroutine>();
        internal static readonly List<Timer> timers = new List<Timer>();
        static readonly List<MonoBehaviour> toStart = new List<MonoBehaviour>();
        static readonly List<Action> endOfFrame = new List<Action>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Scene name to the objects it holds: the host fills this table, as a scene file would.</summary>
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();

        /// <summary>Called for each component as it is added, before Awake: the host fills references a prefab would wire.</summary>
        public static Action<Component> Prepared;

        public static event Action<string> SceneLoaded;

        internal static void Later(float delay, Action action) { timers.Add(new Timer { due = Time.time + delay, action = action }); }
        internal static void EndOfFrame(Action action) { endOfFrame.Add(action); }

        static MethodInfo Find(Type type, string name, int args)
        {
            if (methods.TryGetValue((type, name + args), out var m)) return m;
            for (var t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= args);
            return methods[(type, name + args)] = m;
        }

        internal static object Invoke(object target, string name, object arg, out bool found)
        {
            var m = Find(target.GetType(), name, 1);
            found = m != null;
            if (m == null) return null;
            try { return m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { arg }); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); return null; }
        }

        internal static bool Call(object target, string name, object arg = null)
        {
            Invoke(target, name, arg, out bool found);
            return found;
        }

        internal static void Prepare(Component c) { if (c is MonoBehaviour m) { Wire(m); Prepared?.Invoke(c); } }

        internal static void Activate(Component c)
        {
            if (!(c is Behaviour b) || c.destroyed) return;
            if (!b.awoken)
            {
                b.awoken = true;
                if (c is MonoBehaviour m) { Call(m, "Awake"); toStart.Add(m); }
            }
            if (b.enabled && c.gameObject.activeInHierarchy && !c.destroyed) Call(c, "OnEnable");
        }

        static IEnumerable<MonoBehaviour> Live()
        {
            return GameObject.all.ToArray().Where(g => g.activeInHierarchy)
                .SelectMany(g => g.components.ToArray()).OfType<MonoBehaviour>();
        }

        static void Run(Phase phase)
        {
            foreach (var co in running.ToArray())
                if (co.Ready(phase)) co.Step();
        }

        /// <summary>Runs one frame of the given length.</summary>
        public static void Frame(float deltaTime)
        {
            Time.Advance(deltaTime);
            foreach (var m in toStart.ToArray())
            {
                if (m.destroyed || !m.isActiveAndEnabled) continue;
                toStart.Remove(m);
                // A Start that returns an IEnumerator runs on as a coroutine, as in Unity.
                if (!m.started) { m.started = true; if (Invoke(m, "Start", null, out _) is System.Collections.IEnumerator routine) m.StartCoroutine(routine); }
            }
            // Fixed steps follow the scaled clock: while time stands still (timeScale 0) none runs.
            if (Time.timeScale > 0f)
            {
                foreach (var m in Live().ToArray()) if (m.isActiveAndEnabled && !m.destroyed && m.started) Call(m, "FixedUpdate");
                Run(Phase.Fixed);
            }
            Triggers();
            foreach (var t in timers.ToArray())
            {
                if (t.due > Time.time || !timers.Contains(t)) continue;
                if (t.owner != null && (t.owner.destroyed || !t.owner.gameObject.activeInHierarchy)) { t.Cancel(); continue; }
                if (t.repeat > 0f) t.due += t.repeat; else t.Cancel();
                try { t.action(); } catch (Exception e) { Debug.LogException(e); }
            }
            foreach (var m in Live().ToArray()) if (m.isActiveAndEnabled && !m.destroyed && m.started) Call(m, "Update");
            Run(Phase.Update);
            foreach (var m in Live().ToArray()) if (m.isActiveAndEnabled && !m.destroyed && m.started) Call(m, "LateUpdate");
            foreach (var m in Live().ToArray()) if (m.isActiveAndEnabled && !m.destroyed && m.started) Call(m, "OnGUI");
            Run(Phase.EndOfFrame);
            foreach (var a in endOfFrame.ToArray()) { endOfFrame.Remove(a); a(); }
        }

        /// <summary>The application going to the background or coming back: every live script hears it, as from the platform.</summary>
        public static void Pause(bool paused) { foreach (var m in Live().ToArray()) Call(m, "OnApplicationPause", paused); }
        internal static void Quit() { foreach (var m in Live().ToArray()) Call(m, "OnApplicationQuit"); }

        /// <summary>
        /// A new process of the game: every object gone (inactive and kept ones too), no script
        /// waiting to start, no coroutine or delayed call, loaded assets and player preferences
        /// read afresh, time running at its normal rate.
        /// </summary>
        public static void NewProcess()
        {
            foreach (var go in GameObject.all.ToArray())
                if (go.transform.parent == null) go.DestroyNow();
            GameObject.all.Clear();
            running.Clear();
            timers.Clear();
            toStart.Clear();
            endOfFrame.Clear();
            Resources.Forget();
            PlayerPrefs.Forget();
            Social.Forget();
            Time.timeScale = 1f;
            AudioListener.volume = 1f;
        }

        /// <summary>Runs frames until the given seconds have passed, in real time whatever the time scale.</summary>
        public static void Run(float seconds, float deltaTime = 1f / 30f)
        {
            float until = Time.unscaledTime + seconds;
            while (Time.unscaledTime < until) Frame(deltaTime);
        }

        /// <summary>Unloads the scene objects that are not kept, and builds the named scene from the table.</summary>
        internal static void LoadScene(string name)
        {
            foreach (var go in GameObject.all.ToArray())
                if (go.transform.parent == null && !go.keepOnLoad) go.DestroyNow();
            SceneManagement.SceneManager.SetActive(name);
            Debug.Log("Loaded scene \"" + name + "\"");
            if (Scenes.TryGetValue(name, out var build)) build();
            SceneLoaded?.Invoke(name);
        }
    }
}
