// Stand-in for the NGUI plug-in (the game's modified form): TweenWidth, which resizes a widget's width or a panel's clip width.
using UnityEngine;

public class TweenWidth : UITweener
{
    public int from = 100;
    public int to = 100;

    UIWidget mWidget;
    UIPanel mPanel;

    public UIWidget cachedWidget { get { if (mWidget == null) mWidget = GetComponent<UIWidget>(); return mWidget; } }
    UIPanel cachedPanel { get { if (mPanel == null) mPanel = GetComponent<UIPanel>(); return mPanel; } }

    /// <summary>The widget's width, or, on a panel without a widget, the width of its clip region.</summary>
    public int value
    {
        get { return cachedWidget != null ? cachedWidget.width : Mathf.RoundToInt(cachedPanel.finalClipRegion.z); }
        set
        {
            if (cachedWidget != null) { cachedWidget.width = value; return; }
            Vector4 r = cachedPanel.finalClipRegion;
            cachedPanel.SetRect(r.x, r.y, value, r.w);
        }
    }

    protected override void OnUpdate(float factor, bool isFinished) { value = Mathf.RoundToInt(from * (1f - factor) + to * factor); }

    public static TweenWidth Begin(UIWidget widget, float duration, int width)
    {
        TweenWidth comp = Begin<TweenWidth>(widget.gameObject, duration);
        comp.from = widget.width;
        comp.to = width;
        if (duration <= 0f) { comp.Sample(1f, true); comp.enabled = false; }
        return comp;
    }

    public static TweenWidth Begin(UIPanel panel, float duration, int width)
    {
        TweenWidth comp = Begin<TweenWidth>(panel.gameObject, duration);
        comp.from = comp.value;
        comp.to = width;
        if (duration <= 0f) { comp.Sample(1f, true); comp.enabled = false; }
        return comp;
    }

    public override void SetStartToCurrentValue() { from = value; }
    public override void SetEndToCurrentValue() { to = value; }
}
