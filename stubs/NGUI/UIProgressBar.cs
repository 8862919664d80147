// Stand-in for the NGUI plug-in: UIProgressBar, a 0..1 value shown by a foreground widget's size or fill.
using System.Collections.Generic;
using UnityEngine;

public class UIProgressBar : UIWidgetContainer
{
    public enum FillDirection { LeftToRight, RightToLeft, BottomToTop, TopToBottom }

    /// <summary>The bar whose onChange is running.</summary>
    public static UIProgressBar current;

    public List<EventDelegate> onChange = new List<EventDelegate>();
    public int numberOfSteps;

    [SerializeField] protected UIWidget mFG;
    [SerializeField] protected UIWidget mBG;
    [SerializeField] protected FillDirection mFill = FillDirection.LeftToRight;
    [SerializeField] protected float mValue = 1f;

    public UIWidget foregroundWidget { get { return mFG; } set { mFG = value; ForceUpdate(); } }
    public UIWidget backgroundWidget { get { return mBG; } set { mBG = value; } }
    public FillDirection fillDirection { get { return mFill; } set { mFill = value; ForceUpdate(); } }

    public float value
    {
        get
        {
            if (numberOfSteps > 1) return Mathf.Round(mValue * (numberOfSteps - 1)) / (numberOfSteps - 1);
            return mValue;
        }
        set { Set(value); }
    }

    public float alpha
    {
        get { return mFG != null ? mFG.alpha : mBG != null ? mBG.alpha : 1f; }
        set
        {
            if (mFG != null) mFG.alpha = value;
            if (mBG != null) mBG.alpha = value;
        }
    }

    protected void Set(float val, bool notify = true)
    {
        val = Mathf.Clamp01(val);
        if (mValue == val) return;
        float before = value;
        mValue = val;
        if (before != value)
        {
            ForceUpdate();
            if (notify && current == null && NGUITools.GetActive(this))
            {
                current = this;
                EventDelegate.Execute(onChange);
                OnValueChanged();
                current = null;
            }
        }
    }

    protected virtual void OnValueChanged() { }

    /// <summary>Shows the value on the foreground: a filled sprite's fill amount, else its width or height share.</summary>
    public virtual void ForceUpdate()
    {
        if (mFG == null) return;
        float v = value;
        // A foreground that is neither a filled sprite nor anchored keeps its size here; NGUI sets
        // its drawn region instead.
        if (mFG is UIBasicSprite sprite && sprite.type == UIBasicSprite.Type.Filled)
        {
            sprite.fillAmount = v;
            sprite.invert = mFill == FillDirection.RightToLeft || mFill == FillDirection.TopToBottom;
        }
        else if (mFG.leftAnchor.target != null || mFG.rightAnchor.target != null)
        {
            if (mFill == FillDirection.LeftToRight || mFill == FillDirection.RightToLeft) mFG.rightAnchor.relative = v;
            else mFG.topAnchor.relative = v;
        }
    }
}
