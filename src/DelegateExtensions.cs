using EVTELIX;
using System;

/// <summary>
/// Each Fire overload calls subscribers one at a time and skips any whose target is a destroyed
/// Unity object or an instance method with no target.
/// </summary>
public static class DelegateExtensions
{
    public static void Fire(this Action action)
    {
        if (action == null)  return;

        // The invocation list is a copy, so handlers added or removed during this call do not
        // change the current pass.
        Delegate[] delegates = action.GetInvocationList();

        for (int i = 0; i < delegates.Length; i++)
        {
            Action del = (Action)delegates[i];
            if (IsSafeDelegate(del))
                del();
        }
    }

    public static void Fire<T>(this Action<T> action, T param)
    {
        if (action == null) return;

        Delegate[] delegates = action.GetInvocationList();

        for (int i = 0; i < delegates.Length; i++)
        {
            Action<T> del = (Action<T>)delegates[i];
            if (IsSafeDelegate(del))
                del(param);
        }
    }

    public static void Fire<T1, T2>(this Action<T1, T2> action, T1 param1, T2 param2)
    {
        if (action == null) return;

        Delegate[] delegates = action.GetInvocationList();

        for (int i = 0; i < delegates.Length; i++)
        {
            Action<T1, T2> del = (Action<T1, T2>)delegates[i];
            if (IsSafeDelegate(del))
                del(param1, param2);
        }
    }

    public static void Fire<T1, T2, T3>(this Action<T1, T2, T3> action, T1 param1, T2 param2, T3 param3)
    {
        if (action == null) return;

        Delegate[] delegates = action.GetInvocationList();

        for (int i = 0; i < delegates.Length; i++)
        {
            Action<T1, T2, T3> del = (Action<T1, T2, T3>)delegates[i];
            if (IsSafeDelegate(del))
                del(param1, param2, param3);
        }
    }

    public static void Fire<T1, T2, T3, T4>(this Action<T1, T2, T3, T4> action, T1 param1, T2 param2, T3 param3, T4 param4)
    {
        if (action == null) return;

        Delegate[] delegates = action.GetInvocationList();

        for (int i = 0; i < delegates.Length; i++)
        {
            Action<T1, T2, T3, T4> del = (Action<T1, T2, T3, T4>)delegates[i];
            if (IsSafeDelegate(del))
                del(param1, param2, param3, param4);
        }
    }

    public static TResult Fire<TResult>(this Func<TResult> func)
    {
        TResult result = default;
        // With several subscribers, only the last valid one's value is returned. A null delegate,
        // or one whose handlers are all skipped, yields default(TResult).
        if (func == null) return result;
        
        Delegate[] delegates = func.GetInvocationList();
        
        for (int i = 0; i < delegates.Length; i++)
        {
            Func<TResult> del = (Func<TResult>)delegates[i];
            if (IsSafeDelegate(del))
                result = del();
        }

        return result;
    }

    public static TResult Fire<TParam, TResult>(this Func<TParam, TResult> func, TParam param)
    {
        TResult result = default;
        if (func == null) return result;
        
        Delegate[] delegates = func.GetInvocationList();
        
        for (int i = 0; i < delegates.Length; i++)
        {
            Func<TParam, TResult> del = (Func<TParam, TResult>)delegates[i];
            if (IsSafeDelegate(del))
                result = del(param);
        }

        return result;
    }

    private static bool IsSafeDelegate(Delegate del)
    {
        System.Object target = del.Target;
        if (target == null)
        {
            // An instance method with no target has no object to run on, so it is skipped rather
            // than invoked.
            if (!del.GetMethod().IsStatic)
                return false;
        }
        else if (target is UnityEngine.Object && target.Equals(null)) //Object has been destroyed
        {
            // Unity reports a destroyed object as equal to null while the C# reference is still
            // set, so its handler is skipped.
            return false;
        }

        return true;
    }
    
    /// <summary>
    /// Invokes the whole chain directly, with no destroyed-target check.
    /// </summary>
    public static void CallIfValid(this Action action)
    {
        if (action == null) return;
        action.Invoke();
    }
}
