using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Prints what the open screens show: each screen's name and the texts of its labels; passes a
/// player's press on.
/// </summary>
public static class Screens
{
    /// <summary>
    /// "Type.Method": calls the method, as the button wired to it would, on the active component of
    /// that type (a screen's command, a HUD button).
    /// </summary>
    public static bool Press(string press)
    {
        int dot = press.LastIndexOf('.');
        Type type = typeof(ServiceBindings).Assembly.GetType(press.Substring(0, dot));
        if (type == null)
            return false;
        foreach (var target in UnityEngine.Object.FindObjectsOfType(type).Cast<Component>())
        {
            MethodInfo method = type.GetMethod(press.Substring(dot + 1), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (method == null || !target.gameObject.activeInHierarchy)
                continue;
            method.Invoke(target, null);
            return true;
        }
        return false;
    }

    public static void Print()
    {
        Type screenType = typeof(ServiceBindings).Assembly.GetType("BaseScreenController");
        if (screenType == null)
            return;
        foreach (var screen in UnityEngine.Object.FindObjectsOfType(screenType).Cast<Component>())
        {
            if (!screen.gameObject.activeInHierarchy)
                continue;
            Console.WriteLine("Screen " + screen.GetType().Name + " (" + screen.gameObject.name + ")");
            foreach (var component in screen.gameObject.GetComponentsInChildren<Component>(false))
            {
                PropertyInfo text = component.GetType().GetProperty("text", typeof(string));
                string value = text != null ? (string)text.GetValue(component) : null;
                if (!string.IsNullOrEmpty(value))
                    Console.WriteLine("  " + component.gameObject.name + ": " + value);
            }
        }
    }
}
