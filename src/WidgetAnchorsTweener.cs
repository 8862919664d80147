/*
 * NGUI tweener that animates the relative values of a UIRect's four anchors. Begin records the
 * current anchors as start values and flags only the sides given a target that differs from the
 * start. OnUpdate lerps just those sides by the tween factor. A duration of zero or less, or no
 * changing side, applies the end state at once and disables the tween.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(UIRect))]
public class WidgetAnchorsTweener : UITweener
{
    /// <summary>
    /// The side flags are set only in Begin, so a side moves only when the tween was started
    /// through Begin.
    /// </summary>
    private bool animateTop;
    public float toTop = 1f;
    public float fromTop;

    private bool animateBottom;
    public float toBottom = 1f;
    public float fromBottom;

    private bool animateLeft;
    public float toLeft = 1f;
    public float fromLeft;

    private bool animateRight;
    public float toRight = 1f;
    public float fromRight;

    private UIRect widget;

    /// <summary>
    /// Fetches the UIRect once and keeps it.
    /// </summary>
    private UIRect Widget
    {
        get
        {
            if (widget == null)
            {
                widget = GetComponent<UIRect>();
            }
            return widget;
        }
    }

    /// <summary>
    /// Each flagged side moves linearly. From 0 to 1 at factor 0.25 gives 0.25.
    /// </summary>
    protected override void OnUpdate(float factor, bool isFinished)
    {
        if (Widget == null)
            return;

        if (animateTop)
        {
            Widget.topAnchor.relative = Mathf.Lerp(fromTop, toTop, factor);
        }

        if (animateBottom)
        {
            Widget.bottomAnchor.relative = Mathf.Lerp(fromBottom, toBottom, factor);
        }

        if (animateLeft)
        {
            Widget.leftAnchor.relative = Mathf.Lerp(fromLeft, toLeft, factor);
        }

        if (animateRight)
        {
            Widget.rightAnchor.relative = Mathf.Lerp(fromRight, toRight, factor);
        }
    }

    public static WidgetAnchorsTweener Begin(GameObject go, float duration, UIRect target)
    {
        // Uses the target rect's four relative anchor values as the goals.
        return Begin(go, duration, target.topAnchor.relative, target.bottomAnchor.relative, target.leftAnchor.relative, target.rightAnchor.relative);
    }

    /// <summary>
    /// A NaN goal leaves that side untouched.
    /// </summary>
    public static WidgetAnchorsTweener Begin(GameObject go, float duration, float toTop = float.NaN, float toBottom = float.NaN, float toLeft = float.NaN, float toRight = float.NaN)
    {
        var comp = Begin<WidgetAnchorsTweener>(go, duration);
        UIRect rect = go.GetComponent<UIRect>();
        // A side without an anchor target is assumed to start at 1 for top and right, or 0 for
        // bottom and left.
        comp.fromTop = rect.topAnchor.target != null ? rect.topAnchor.relative : 1f;
        // Equals compares the floats exactly, so a goal equal to the start leaves the side
        // unflagged.
        comp.animateTop = !float.IsNaN(toTop) && !comp.fromTop.Equals(toTop);
        comp.toTop = toTop;

        comp.fromBottom = rect.bottomAnchor.target != null ? rect.bottomAnchor.relative : 0;
        comp.animateBottom = !float.IsNaN(toBottom) && !comp.fromBottom.Equals(toBottom);
        comp.toBottom = toBottom;

        comp.fromLeft = rect.leftAnchor.target != null ? rect.leftAnchor.relative : 0f;
        comp.animateLeft = !float.IsNaN(toLeft) && !comp.fromLeft.Equals(toLeft);
        comp.toLeft = toLeft;

        comp.fromRight = rect.rightAnchor.target != null ? rect.rightAnchor.relative : 1f;
        comp.animateRight = !float.IsNaN(toRight) && !comp.fromRight.Equals(toRight);
        comp.toRight = toRight;

        bool initialized = comp.animateTop || comp.animateBottom || comp.animateLeft || comp.animateRight;
        if (duration <= 0f || !initialized)
        {
            // Samples the end point directly, then stops the tween.
            comp.Sample(1f, true);
            comp.enabled = false;
        }
        return comp;
    }

    /// <summary>
    /// Only flagged sides take the current anchor value.
    /// </summary>
    public override void SetStartToCurrentValue()
    {
        if (animateTop)
            fromTop = Widget.topAnchor.relative;
        if (animateBottom)
            fromBottom = Widget.bottomAnchor.relative;
        if (animateLeft)
            fromLeft = Widget.leftAnchor.relative;
        if (animateRight)
            fromRight = Widget.rightAnchor.relative;
    }

    public override void SetEndToCurrentValue()
    {
        if (animateTop)
            toTop = Widget.topAnchor.relative;
        if (animateBottom)
            toBottom = Widget.bottomAnchor.relative;
        if (animateLeft)
            toLeft = Widget.leftAnchor.relative;
        if (animateRight)
            toRight = Widget.rightAnchor.relative;
    }
}
