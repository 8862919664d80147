// Stand-in for the EZData plug-in (NData): the binding that shows the value at its path in a label.
using UnityEngine;

[RequireComponent(typeof(UILabel))]
public class NguiTextBinding : NguiBinding
{
    /// <summary>The value fills {0}.</summary>
    public string Format = "{0}";

    EZData.Property property;

    protected override void Bind()
    {
        var context = GetContext(Path);
        property = context == null ? null : context.FindProperty(Path, this);
        if (property != null) property.OnChange += OnChange;
    }

    protected override void Unbind()
    {
        if (property != null) property.OnChange -= OnChange;
        property = null;
    }

    protected override void OnChange()
    {
        if (property != null) GetComponent<UILabel>().text = string.Format(Format, property.GetBaseValue());
    }
}
