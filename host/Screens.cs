using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Prints what the open screens show: each screen's name and the texts of its labels.
/// </summary>
public static class Screens
{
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
