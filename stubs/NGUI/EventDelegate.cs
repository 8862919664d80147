// Stand-in for the NGUI plug-in: EventDelegate, a callback kept in the lists that widgets fire.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

[System.Serializable]
public class EventDelegate
{
    public delegate void Callback();

    /// <summary>An argument of the method: the named field or property of an object, or the object itself.</summary>
    [System.Serializable]
    public class Parameter
    {
        public Object obj;
        public string field;

        public Parameter() { }
        public Parameter(Object obj, string field) { this.obj = obj; this.field = field; }

        public object value
        {
            get
            {
                if (obj == null || string.IsNullOrEmpty(field)) return obj;
                var f = obj.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null) return f.GetValue(obj);
                var p = obj.GetType().GetProperty(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                return p != null ? p.GetValue(obj, null) : null;
            }
        }
    }

    [SerializeField] MonoBehaviour mTarget;
    [SerializeField] string mMethodName;
    [SerializeField] Parameter[] mParameters;
    Callback mCachedCallback;

    /// <summary>A one-shot delegate is removed from its list after it has run once.</summary>
    public bool oneShot;

    public EventDelegate() { }
    public EventDelegate(Callback call) { Set(call); }
    public EventDelegate(MonoBehaviour target, string methodName) { Set(target, methodName); }

    public MonoBehaviour target { get { return mTarget; } }
    public string methodName { get { return mMethodName; } }

    /// <summary>The method's arguments, one a parameter it takes (none set until given).</summary>
    public Parameter[] parameters
    {
        get
        {
            if (mParameters == null && mTarget != null && !string.IsNullOrEmpty(mMethodName))
            {
                var m = mTarget.GetType().GetMethod(mMethodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                mParameters = new Parameter[m != null ? m.GetParameters().Length : 0];
                for (int i = 0; i < mParameters.Length; i++) mParameters[i] = new Parameter();
            }
            return mParameters;
        }
    }

    public bool isValid { get { return mCachedCallback != null || (mTarget != null && !string.IsNullOrEmpty(mMethodName)); } }
    public bool isEnabled { get { return mCachedCallback != null || (mTarget != null && mTarget.enabled); } }

    public void Set(Callback call) { mCachedCallback = call; mTarget = call != null ? call.Target as MonoBehaviour : null; mMethodName = call != null ? call.Method.Name : null; }
    public void Set(MonoBehaviour target, string methodName) { mTarget = target; mMethodName = methodName; mParameters = null; mCachedCallback = null; }

    public bool Execute()
    {
        if (mCachedCallback != null) { mCachedCallback(); return true; }
        if (mTarget != null && !string.IsNullOrEmpty(mMethodName))
        {
            int count = mParameters != null ? mParameters.Length : 0;
            var m = System.Array.Find(mTarget.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic), x => x.Name == mMethodName && x.GetParameters().Length == count);
            if (m == null) return false;
            m.Invoke(mTarget, count == 0 ? null : System.Array.ConvertAll(mParameters, p => p.value));
            return true;
        }
        return false;
    }

    public void Clear() { mTarget = null; mMethodName = null; mParameters = null; mCachedCallback = null; }

    public override bool Equals(object obj)
    {
        if (obj == null) return !isValid;
        if (obj is Callback cb) return cb.Equals(mCachedCallback) || (mTarget == (cb.Target as MonoBehaviour) && mMethodName == cb.Method.Name && mCachedCallback == null);
        if (obj is EventDelegate del)
        {
            if (ReferenceEquals(del, this)) return true;
            if (mCachedCallback != null) return Equals(mCachedCallback, del.mCachedCallback);
            return mTarget == del.mTarget && mMethodName == del.mMethodName;
        }
        return false;
    }

    public override int GetHashCode() { return mMethodName != null ? mMethodName.GetHashCode() : 0; }

    public override string ToString()
    {
        if (mTarget != null) return mTarget.GetType().Name + "/" + mMethodName;
        return mMethodName;
    }

    /// <summary>Runs every valid delegate in the list; one-shot delegates are removed after they run.</summary>
    public static void Execute(List<EventDelegate> list)
    {
        if (list == null) return;
        for (int i = 0; i < list.Count;)
        {
            EventDelegate del = list[i];
            if (del != null)
            {
                del.Execute();
                if (i >= list.Count) break;
                if (list[i] != del) continue;
                if (del.oneShot) { list.RemoveAt(i); continue; }
            }
            ++i;
        }
    }

    public static bool IsValid(List<EventDelegate> list)
    {
        if (list != null) foreach (var del in list) if (del != null && del.isValid) return true;
        return false;
    }

    public static EventDelegate Set(List<EventDelegate> list, Callback callback)
    {
        if (list == null) return null;
        var del = new EventDelegate(callback);
        list.Clear();
        list.Add(del);
        return del;
    }

    public static void Set(List<EventDelegate> list, EventDelegate del)
    {
        if (list == null) return;
        list.Clear();
        list.Add(del);
    }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback) { return Add(list, callback, false); }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
    {
        if (list == null) return null;
        foreach (var existing in list) if (existing != null && existing.Equals(callback)) return existing;
        var del = new EventDelegate(callback) { oneShot = oneShot };
        list.Add(del);
        return del;
    }

    public static void Add(List<EventDelegate> list, EventDelegate ev) { Add(list, ev, ev.oneShot); }

    public static void Add(List<EventDelegate> list, EventDelegate ev, bool oneShot)
    {
        if (list == null) return;
        foreach (var existing in list) if (existing != null && existing.Equals(ev)) return;
        // The copy drops the parameters, unlike NGUI, which copies them; a method that takes
        // arguments then finds no match in Execute.
        var copy = new EventDelegate { mTarget = ev.mTarget, mMethodName = ev.mMethodName, mCachedCallback = ev.mCachedCallback, oneShot = oneShot };
        list.Add(copy);
    }

    public static bool Remove(List<EventDelegate> list, Callback callback)
    {
        if (list == null) return false;
        for (int i = 0; i < list.Count; ++i)
            if (list[i] != null && list[i].Equals(callback)) { list.RemoveAt(i); return true; }
        return false;
    }

    public static bool Remove(List<EventDelegate> list, EventDelegate ev)
    {
        if (list == null) return false;
        for (int i = 0; i < list.Count; ++i)
            if (list[i] != null && list[i].Equals(ev)) { list.RemoveAt(i); return true; }
        return false;
    }
}
