// Stand-in for the NGUI plug-in: TweenAlpha, which fades a rect's alpha.
using UnityEngine;

public class TweenAlpha : UITweener
{
    [Range(0f, 1f)] public float from = 1f;
    [Range(0f, 1f)] public float to = 1f;

    UIRect mRect;

    public UIRect cachedRect
    {
        get
        {
            if (mRect == null)
            {
                mRect = GetComponent<UIRect>();
                if (mRect == null) mRect = GetComponentInChildren<UIRect>();
            }
            return mRect;
        }
    }

    public float value
    {
        get { return cachedRect != null ? cachedRect.alpha : 1f; }
        set { if (cachedRect != null) cachedRect.alpha = value; }
    }

    protected override void OnUpdate(float factor, bool isFinished) { value = Mathf.Lerp(from, to, factor); }

    /// <summary>Fades to the alpha over the duration, from the given alpha or, without one, from the current alpha.</summary>
    public static TweenAlpha Begin(GameObject go, float duration, float alpha, float? fromAlpha = null)
    {
        TweenAlpha comp = Begin<TweenAlpha>(go, duration);
        comp.from = fromAlpha ?? comp.value;
        comp.to = alpha;
        if (duration <= 0f)
        {
            comp.Sample(1f, true);
            comp.enabled = false;
        }
        return comp;
    }

    public override void SetStartToCurrentValue() { from = value; }
    public override void SetEndToCurrentValue() { to = value; }
}
