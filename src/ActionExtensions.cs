/*
 * Provides Fire extensions that call each handler of an Action delegate in turn, but skip any
 * handler whose target is a Unity object that has been destroyed. A null delegate does nothing, so
 * callers need no null check before firing an event.
 */
using System;
using UnityEngine;

public static class ActionExtensions
{
  public static void Fire(this Action action)
  {
    if (action == null)
      return;
    // The list is walked one handler at a time so that a destroyed target can be skipped without
    // stopping the handlers after it.
    Delegate[] actions = action.GetInvocationList();

    foreach (Action act in actions)
    {
      if (CheckInvoke(act))
        act();
    }
  }

  public static void Fire<T>(this Action<T> action, T param)
  {
    if (action == null)
      return;
    Delegate[] actions = action.GetInvocationList();

    foreach (Action<T> act in actions)
    {
      if (CheckInvoke(act))
        act(param);
    }
  }

  public static void Fire<T1, T2>(this Action<T1, T2> action, T1 param1, T2 param2)
  {
    if (action == null)
      return;
    Delegate[] actions = action.GetInvocationList();

    foreach (Action<T1, T2> act in actions)
    {
      if (CheckInvoke(act))
        act(param1, param2);
    }
  }


  public static void Fire<T1, T2, T3, T4>(this Action<T1, T2, T3, T4> action, T1 param1, T2 param2, T3 param3, T4 param4)
  {
    if (action == null)
      return;
    Delegate[] actions = action.GetInvocationList();

    foreach (Action<T1, T2, T3, T4> act in actions)
    {
      if (CheckInvoke(act))
        act(param1, param2, param3, param4);
    }
  }

  /// <summary>
  /// A static handler has no target and is always run. A target that is not a UnityEngine.Object
  /// makes the `as` cast give null, so ReferenceEquals passes. For a Unity object, Unity's
  /// overloaded != compares equal to null once the object is destroyed, so the handler is skipped.
  /// </summary>
  static bool CheckInvoke(Delegate del)
  {
    object targetObj = del.Target;
    if (targetObj == null)
      return true;
    UnityEngine.Object unityEngineObj = targetObj as UnityEngine.Object;
    return object.ReferenceEquals(unityEngineObj, null) || unityEngineObj != null;
  }
}
