using NguiLayouts;
using UnityEngine;

/// <summary>
/// Binding that builds child objects from its data; once they change, the layout around it follows:
/// the NGUI grid or table and (unless UpdateSelfLayout is off) the layouts on its own object
/// reposition, the nearest layout above it too when UpdateParentLayout is on, and (unless
/// AllowUpdateCenterers is off) the child centerers and fillers on its object and above it execute,
/// innermost first.
/// </summary>
public class NguiBindingWithCenterers : NguiBindingExtended
{
    protected bool AllowUpdateCenterers = true;
    protected bool UpdateSelfLayout = true;
    protected bool UpdateParentLayout;

    protected void UpdateEnvironment()
    {
        var grid = GetComponent<UIGrid>();
        if (grid != null)
        {
            grid.Reposition();
        }
        var table = GetComponent<UITable>();
        if (table != null)
        {
            table.Reposition();
        }
        if (UpdateSelfLayout)
        {
            foreach (var layout in GetComponents<NguiLayout>())
            {
                layout.Execute();
            }
        }
        if (UpdateParentLayout && CachedTransform.parent != null)
        {
            var parentLayout = CachedTransform.parent.gameObject.SlowlyGetFirstParentByType<NguiLayout>(false);
            if (parentLayout != null)
            {
                parentLayout.Execute();
            }
        }

        if (!AllowUpdateCenterers)
        {
            return;
        }
        for (var t = CachedTransform; t != null; t = t.parent)
        {
            foreach (var centerer in t.GetComponents<UIAutoCenterChildrens>())
            {
                centerer.Execute();
            }
            foreach (var filler in t.GetComponents<UIAutoFillByChildrens>())
            {
                filler.Execute();
            }
        }
    }
}
