// Stand-in for the EZData plug-in (NData): its hierarchy helpers for bindings.
using System.Collections.Generic;
using UnityEngine;

public static class NguiUtils
{
    /// <summary>The nearest component of the type above the object, the object itself left out.</summary>
    public static T GetComponentInParentsExcluding<T>(GameObject gameObject) where T : Component
    {
        for (var t = gameObject.transform.parent; t != null; t = t.parent)
        {
            var component = t.GetComponent<T>();
            if (component != null) return component;
        }
        return null;
    }

    /// <summary>The nearest component implementing T on the object or above it.</summary>
    public static T GetComponentInParentsAs<T>(this GameObject gameObject) where T : class
    {
        for (var t = gameObject.transform; t != null; t = t.parent)
            foreach (var component in t.GetComponents<Component>())
                if (component is T found) return found;
        return null;
    }

    /// <summary>Every component implementing T on the object and below it, inactive ones too.</summary>
    public static T[] GetComponentsInChildrenAs<T>(this GameObject gameObject) where T : class
    {
        var found = new List<T>();
        foreach (var component in gameObject.GetComponentsInChildren<Component>(true))
            if (component is T item) found.Add(item);
        return found.ToArray();
    }

    /// <summary>Shows or hides the object's widgets and colliders while leaving it active, so its bindings keep working.</summary>
    public static void SetVisible(this GameObject gameObject, bool visible)
    {
        foreach (var widget in gameObject.GetComponentsInChildren<UIWidget>(true)) widget.enabled = visible;
        foreach (var collider in gameObject.GetComponentsInChildren<Collider>(true)) collider.enabled = visible;
    }
}
