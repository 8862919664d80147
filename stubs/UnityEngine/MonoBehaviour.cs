// Stand-in for the Unity engine: scripts with their life cycle, coroutines and delayed calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        internal List<Coroutine> coroutines = new List<Coroutine>();
        internal List<Engine.Timer> invokes = new List<Engine.Timer>();

        public bool useGUILayout { get; set; }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) throw new ArgumentNullException(nameof(routine));
            var co = new Coroutine(this, routine);
            coroutines.Add(co);
            co.Step();
            return co;
        }
        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
        public Coroutine StartCoroutine(string methodName, object value)
        {
            var routine = (IEnumerator)Engine.Invoke(this, methodName, value, out bool found);
            if (!found) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
            var co = StartCoroutine(routine);
            co.methodName = methodName;
            return co;
        }
        public Coroutine StartCoroutine_Auto(IEnumerator routine) { return StartCoroutine(routine); }

        public void StopCoroutine(Coroutine routine) { routine?.Stop(); }
        public void StopCoroutine(IEnumerator routine) { foreach (var co in coroutines.ToArray()) if (co.root == routine) co.Stop(); }
        public void StopCoroutine(string methodName) { foreach (var co in coroutines.ToArray()) if (co.methodName == methodName) co.Stop(); }
        public void StopAllCoroutines() { foreach (var co in coroutines.ToArray()) co.Stop(); }

        public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, 0f); }
        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            var timer = new Engine.Timer { owner = this, name = methodName, due = Time.time + time, repeat = repeatRate };
            timer.action = () => Engine.Call(this, methodName);
            invokes.Add(timer);
            Engine.timers.Add(timer);
        }
        public void CancelInvoke() { foreach (var t in invokes.ToArray()) t.Cancel(); }
        public void CancelInvoke(string methodName) { foreach (var t in invokes.ToArray()) if (t.name == methodName) t.Cancel(); }
        public bool IsInvoking() { return invokes.Count > 0; }
        public bool IsInvoking(string methodName) { return invokes.Exists(t => t.name == methodName); }

        public static void print(object message) { Debug.Log(message); }
    }

    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        readonly MonoBehaviour owner;
        internal readonly IEnumerator root;
        internal string methodName;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done;
        Func<bool> waiting;
        internal bool waitsForEndOfFrame, waitsForFixedUpdate;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            root = routine;
            stack.Push(routine);
        }

        internal void Stop()
        {
            done = true;
            owner.coroutines.Remove(this);
            Engine.running.Remove(this);
        }

        internal bool Ready(Engine.Phase phase)
        {
            if (done) return false;
            if (waitsForEndOfFrame) return phase == Engine.Phase.EndOfFrame;
            if (waitsForFixedUpdate) return phase == Engine.Phase.Fixed;
            return phase == Engine.Phase.Update && (waiting == null || !waiting());
        }

        /// <summary>Runs the routine until its next yield, and notes what it waits for.</summary>
        internal void Step()
        {
            waiting = null;
            waitsForEndOfFrame = waitsForFixedUpdate = false;
            while (!done && stack.Count > 0)
            {
                var top = stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); Stop(); return; }
                if (done) return;
                if (!more) { stack.Pop(); continue; }
                object current = top.Current;
                switch (current)
                {
                    case null: break;
                    case CustomYieldInstruction custom: waiting = () => custom.keepWaiting; break;
                    case IEnumerator nested: stack.Push(nested); continue;
                    case WaitForSeconds w: { float until = Time.time + w.seconds; waiting = () => Time.time < until; break; }
                    case WaitForEndOfFrame _: waitsForEndOfFrame = true; break;
                    case WaitForFixedUpdate _: waitsForFixedUpdate = true; break;
                    case Coroutine other: waiting = () => !other.done; break;
                    case AsyncOperation op: waiting = () => !op.isDone; break;
                }
                if (!Engine.running.Contains(this)) Engine.running.Add(this);
                return;
            }
            if (stack.Count == 0) Stop();
        }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
    public sealed class WaitForEndOfFrame : YieldInstruction { }
    public sealed class WaitForFixedUpdate : YieldInstruction { }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public void Reset() { }
    }
    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        public float waitTime { get; set; }
        readonly float until;
        public WaitForSecondsRealtime(float time) { waitTime = time; until = Time.realtimeSinceStartup + time; }
        public override bool keepWaiting { get { return Time.realtimeSinceStartup < until; } }
    }
    public sealed class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> predicate;
        public WaitUntil(Func<bool> predicate) { this.predicate = predicate; }
        public override bool keepWaiting { get { return !predicate(); } }
    }
    public sealed class WaitWhile : CustomYieldInstruction
    {
        readonly Func<bool> predicate;
        public WaitWhile(Func<bool> predicate) { this.predicate = predicate; }
        public override bool keepWaiting { get { return predicate(); } }
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; } = true;
        public float progress { get { return isDone ? 1f : 0f; } }
        public bool allowSceneActivation { get; set; } = true;
        public int priority { get; set; }
        public event Action<AsyncOperation> completed { add { value(this); } remove { } }
    }
}
