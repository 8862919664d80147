// Stand-in for the NGUI plug-in: UIPanel, the rect that groups widgets, with alpha, depth and a clip region.
using System.Collections.Generic;
using UnityEngine;

public class UIPanel : UIRect
{
    public delegate void OnClippingMoved(UIPanel panel);
    public delegate void OnGeometryUpdated();

    /// <summary>Panels that are enabled, in the order they were enabled.</summary>
    public static List<UIPanel> list = new List<UIPanel>();

    [SerializeField] float mAlpha = 1f;
    [SerializeField] int mDepth;
    [SerializeField] UIDrawCall.Clipping mClipping = UIDrawCall.Clipping.None;
    [SerializeField] Vector4 mClipRange = new Vector4(0f, 0f, 300f, 200f);
    [SerializeField] Vector2 mClipOffset = Vector2.zero;
    [SerializeField] Vector2 mClipSoftness = new Vector2(4f, 4f);
    [SerializeField] int mSortingOrder;

    public OnClippingMoved onClipMove;
    /// <summary>Called after a frame in which widgets under this panel changed.</summary>
    public OnGeometryUpdated onWidgetsUpdated;
    public bool widgetsAreStatic;
    public bool cullWhileDragging = true;
    public bool alwaysOnTop;
    public bool generateNormals;
    public RenderQueue renderQueue = RenderQueue.Automatic;
    public int startingRenderQueue = 3000;

    internal bool widgetsChanged;

    public enum RenderQueue { Automatic, StartAt, Explicit }

    public override float alpha
    {
        get { return mAlpha; }
        set
        {
            float val = Mathf.Clamp01(value);
            if (mAlpha != val) { mAlpha = val; widgetsChanged = true; }
        }
    }

    protected override float CalculateFinalAlpha()
    {
        UIRect p = parent;
        return p != null ? p.finalAlpha * mAlpha : mAlpha;
    }

    public int depth
    {
        get { return mDepth; }
        set { if (mDepth != value) { mDepth = value; list.Sort(CompareFunc); } }
    }

    public int sortingOrder { get { return mSortingOrder; } set { mSortingOrder = value; } }

    public static int CompareFunc(UIPanel a, UIPanel b)
    {
        if (a == b) return 0;
        if (a == null) return 1;
        if (b == null) return -1;
        return a.mDepth.CompareTo(b.mDepth);
    }

    public UIDrawCall.Clipping clipping
    {
        get { return mClipping; }
        set { if (mClipping != value) { mClipping = value; widgetsChanged = true; } }
    }

    public bool hasClipping { get { return mClipping == UIDrawCall.Clipping.SoftClip || mClipping == UIDrawCall.Clipping.TextureMask; } }

    public Vector2 clipOffset
    {
        get { return mClipOffset; }
        set
        {
            if (Mathf.Abs(mClipOffset.x - value.x) > 0.001f || Mathf.Abs(mClipOffset.y - value.y) > 0.001f)
            {
                mClipOffset = value;
                onClipMove?.Invoke(this);
            }
        }
    }

    public Vector4 baseClipRegion
    {
        get { return mClipRange; }
        set
        {
            if (Mathf.Abs(mClipRange.x - value.x) > 0.001f || Mathf.Abs(mClipRange.y - value.y) > 0.001f ||
                Mathf.Abs(mClipRange.z - value.z) > 0.001f || Mathf.Abs(mClipRange.w - value.w) > 0.001f)
            {
                mClipRange = value;
                onClipMove?.Invoke(this);
            }
        }
    }

    public Vector2 clipSoftness { get { return mClipSoftness; } set { mClipSoftness = value; } }

    /// <summary>
    /// Centre and size of the visible region in the panel's space: the clip region moved by the clip
    /// offset, or, unclipped, the whole view of the root (its manual size).
    /// </summary>
    public Vector4 finalClipRegion
    {
        get
        {
            if (mClipping != UIDrawCall.Clipping.None)
                return new Vector4(mClipRange.x + mClipOffset.x, mClipRange.y + mClipOffset.y, mClipRange.z, mClipRange.w);
            Vector2 size = GetViewSize();
            return new Vector4(mClipOffset.x, mClipOffset.y, size.x, size.y);
        }
    }

    /// <summary>Sets the visible region's centre (clip offset included) and size in the panel's space.</summary>
    public void SetRect(float x, float y, float width, float height)
    {
        baseClipRegion = new Vector4(x - mClipOffset.x, y - mClipOffset.y, width, height);
    }

    public float width { get { return GetViewSize().x; } }
    public float height { get { return GetViewSize().y; } }

    public Vector2 GetViewSize()
    {
        if (mClipping != UIDrawCall.Clipping.None) return new Vector2(mClipRange.z, mClipRange.w);
        UIRoot r = root;
        return r != null ? new Vector2(r.manualWidth, r.activeHeight) : new Vector2(UIRoot.defaultWidth, UIRoot.defaultHeight);
    }

    public override Vector3[] localCorners
    {
        get
        {
            Vector4 cr = finalClipRegion;
            float x0 = cr.x - 0.5f * cr.z, y0 = cr.y - 0.5f * cr.w, x1 = x0 + cr.z, y1 = y0 + cr.w;
            return new[] { new Vector3(x0, y0), new Vector3(x0, y1), new Vector3(x1, y1), new Vector3(x1, y0) };
        }
    }

    public override Vector3[] worldCorners
    {
        get
        {
            Vector3[] c = localCorners;
            for (int i = 0; i < 4; ++i) c[i] = transform.TransformPoint(c[i]);
            return c;
        }
    }

    /// <summary>Whether a point in world space is inside the visible region.</summary>
    public bool IsVisible(Vector3 worldPos)
    {
        if (mClipping == UIDrawCall.Clipping.None) return true;
        Vector3[] c = worldCorners;
        return worldPos.x >= c[0].x && worldPos.x <= c[2].x && worldPos.y >= c[0].y && worldPos.y <= c[2].y;
    }

    public bool IsVisible(UIWidget w)
    {
        if (mClipping == UIDrawCall.Clipping.None) return w.isVisible;
        Vector3[] wc = w.worldCorners, pc = worldCorners;
        return w.isVisible && wc[2].x >= pc[0].x && wc[0].x <= pc[2].x && wc[2].y >= pc[0].y && wc[0].y <= pc[2].y;
    }

    /// <summary>A panel keeps its region where it is: anchors are not applied to panels here.</summary>
    protected override void OnAnchor() { }

    /// <summary>
    /// These only flag a change for LateUpdate; NGUI rebuilds the panel's draw calls.
    /// </summary>
    public void Refresh() { widgetsChanged = true; }
    public void RebuildAllDrawCalls() { widgetsChanged = true; }
    public void SetDirty() { widgetsChanged = true; }

    protected override void OnEnable()
    {
        base.OnEnable();
        if (!list.Contains(this)) { list.Add(this); list.Sort(CompareFunc); }
        widgetsChanged = true;
    }

    protected override void OnDisable()
    {
        base.OnDisable();
        list.Remove(this);
    }

    /// <summary>
    /// No draw calls are built here, unlike NGUI; this only reports that widgets changed.
    /// </summary>
    protected void LateUpdate()
    {
        if (!widgetsChanged) return;
        widgetsChanged = false;
        onWidgetsUpdated?.Invoke();
    }

    public static UIPanel Find(Transform trans) { return trans != null ? NGUITools.FindInParents<UIPanel>(trans.gameObject) : null; }
}
