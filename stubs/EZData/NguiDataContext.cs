// Stand-in for the EZData plug-in (NData): the component that holds a context for the bindings below it.
using System;
using EZData;
using UnityEngine;

public class NguiDataContext : MonoBehaviour
{
    Context context;

    public Context GetContext()
    {
        return context;
    }

    /// <summary>Holds another context, and binds the active bindings below again.</summary>
    public void SetContext(Context newContext)
    {
        context = newContext;
        foreach (var binding in GetComponentsInChildren<NguiBaseBinding>())
            binding.UpdateBinding();
    }

    internal bool Holds(string path)
    {
        return context != null && !string.IsNullOrEmpty(path) && context.Holds(path.Split('.')[0]);
    }

    public Property<T> FindProperty<T>(string path, IBinding binding)
    {
        return context == null ? null : context.FindProperty<T>(path, binding);
    }

    public Property FindProperty(string path, IBinding binding)
    {
        return context == null ? null : context.FindProperty(path, binding);
    }

    public Collection FindCollection(string path, IBinding binding)
    {
        return context == null ? null : context.FindCollection(path, binding);
    }

    public T FindSubContext<T>(string path, IBinding binding) where T : Context
    {
        return context == null ? null : context.FindSubContext<T>(path, binding);
    }

    public Delegate FindCommand(string path, IBinding binding)
    {
        return context == null ? null : context.FindCommand(path, binding);
    }
}
