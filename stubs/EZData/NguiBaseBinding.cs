// Stand-in for the EZData plug-in (NData): the base of its NGUI bindings, finding its data context up the hierarchy.
using System.Collections.Generic;
using UnityEngine;

public class NguiBaseBinding : MonoBehaviour, EZData.IBinding
{
    /// <summary>The paths this binding reads.</summary>
    public virtual IList<string> ReferencedPaths
    {
        get { return new List<string>(); }
    }

    public virtual void Awake() { }

    /// <summary>A binding binds once it starts; later its context's SetContext binds it again.</summary>
    public virtual void Start()
    {
        UpdateBinding();
    }

    /// <summary>Whether the binding has bound to its context at least once.</summary>
    public bool Updated { get; private set; }

    public void UpdateBinding()
    {
        Unbind();
        Bind();
        OnChange();
        Updated = true;
    }

    void EZData.IBinding.OnContextChange()
    {
        if (this != null) UpdateBinding();
    }

    /// <summary>A destroyed binding lets go of what it was bound to.</summary>
    protected virtual void OnDestroy()
    {
        Unbind();
    }

    protected virtual void Bind() { }
    protected virtual void Unbind() { }
    protected virtual void OnChange() { }

    /// <summary>The nearest data context above this object, up to the root, whose context holds the path's first step.</summary>
    protected NguiDataContext GetContext(string path)
    {
        for (var t = transform; t != null; t = t.parent)
            foreach (var context in t.GetComponents<NguiDataContext>())
                if (context.Holds(path)) return context;
        return null;
    }
}

/// <summary>A binding to the value at one path.</summary>
public class NguiBinding : NguiBaseBinding
{
    public string Path;

    public override IList<string> ReferencedPaths
    {
        get { return new List<string> { Path }; }
    }
}
