// Stand-in for the EZData plug-in (NData): the data context of one list item, with its index and selection.
using EZData;
using UnityEngine;

public class NguiItemDataContext : NguiDataContext
{
    public int Index { get; private set; }
    public bool Selected { get; private set; }

    /// <summary>Holds the item's context, and marks the item selected or not.</summary>
    public void SetContext(Context context, bool selected)
    {
        Selected = selected;
        SetContext(context);
    }

    public void SetIndex(int index)
    {
        Index = index;
    }

    /// <summary>A selected item tells the list above it (its OnSelectionChange(GameObject)).</summary>
    public void SetSelected(bool selected)
    {
        Selected = selected;
        if (selected) SendMessageUpwards("OnSelectionChange", gameObject, SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>A click on the item selects it.</summary>
    void OnClick()
    {
        SetSelected(true);
    }
}
