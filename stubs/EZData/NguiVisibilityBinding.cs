// Stand-in for the EZData plug-in (NData): bindings that show or hide their object from a bound value.
using UnityEngine;

/// <summary>A binding that shows its object only while it and the visibility binding above it are visible.</summary>
public interface IVisibilityBinding
{
    bool Visible { get; }

    /// <summary>Forgets the visibility binding above, after the object moved elsewhere in the hierarchy.</summary>
    void InvalidateParent();
}

/// <summary>Shows its object while the value at its path equals Value.</summary>
public class NguiVisibilityBindingGeneric<T> : NguiBinding, IVisibilityBinding
{
    public T Value;

    EZData.Property<T> property;
    IVisibilityBinding parent;
    bool parentKnown;

    public bool Visible
    {
        get
        {
            if (!parentKnown)
            {
                parent = transform.parent == null ? null : transform.parent.gameObject.GetComponentInParentsAs<IVisibilityBinding>();
                parentKnown = true;
            }
            return property != null && Equals(property.GetValue(), Value) && (parent == null || parent.Visible);
        }
    }

    public void InvalidateParent()
    {
        parentKnown = false;
    }

    protected override void Bind()
    {
        var context = GetContext(Path);
        property = context == null ? null : context.FindProperty<T>(Path, this);
        if (property != null) property.OnChange += OnChange;
    }

    protected override void Unbind()
    {
        if (property != null) property.OnChange -= OnChange;
        property = null;
    }

    protected override void OnChange()
    {
        gameObject.SetVisible(Visible);
    }
}
