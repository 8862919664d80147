// Stand-in for the NGUI plug-in: UISlider, a progress bar the player drags; onChangeByUser fires for the player's changes only.
using System.Collections.Generic;
using UnityEngine;

public class UISlider : UIProgressBar
{
    public List<EventDelegate> onChangeByUser = new List<EventDelegate>();

    /// <summary>A drag along the slider by the given share of its length, as the player's change.</summary>
    protected void OnDragBy(float share)
    {
        float before = value;
        Set(mValue + share);
        if (before != value) EventDelegate.Execute(onChangeByUser);
    }

    /// <summary>NGUI's drag event: the delta is in pixels of the background (or foreground) along the fill direction.</summary>
    protected void OnDrag(Vector2 delta)
    {
        UIWidget w = mBG != null ? mBG : mFG;
        if (w == null || !enabled) return;
        bool horizontal = mFill == FillDirection.LeftToRight || mFill == FillDirection.RightToLeft;
        float length = horizontal ? w.width : w.height;
        float d = horizontal ? delta.x : delta.y;
        if (mFill == FillDirection.RightToLeft || mFill == FillDirection.TopToBottom) d = -d;
        OnDragBy(d / length);
    }
}
