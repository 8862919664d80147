using System;
using EZData;
using UnityEngine;

/// <summary>
/// List item data context that also reports when its widget's size changes, so lists of items
/// whose size follows their content (chat messages) can lay them out once the bound text is in.
/// </summary>
public class NguiItemDataContextWithGetter : NguiItemDataContext
{
    public event Action<NguiItemDataContextWithGetter> OnItemWidgetSizeChanged;

    private Transform cachedTransform;
    private UIWidget widget;
    private Vector2 reportedSize;
    private bool reportPending;

    public Transform CachedTransform
    {
        get
        {
            if (cachedTransform == null)
            {
                cachedTransform = transform;
            }
            return cachedTransform;
        }
    }

    /// <summary>
    /// Holds the item's context. The size the widget takes with it is reported on the next late
    /// update, even when it did not change.
    /// </summary>
    public void SetUpContext(Context context)
    {
        SetContext(context);
        reportPending = true;
    }

    private void LateUpdate()
    {
        if (widget == null)
        {
            widget = GetComponent<UIWidget>();
        }
        if (widget == null)
        {
            return;
        }

        var size = widget.localSize;
        if (!reportPending && size == reportedSize)
        {
            return;
        }
        reportPending = false;
        reportedSize = size;
        if (OnItemWidgetSizeChanged != null)
        {
            OnItemWidgetSizeChanged(this);
        }
    }
}
