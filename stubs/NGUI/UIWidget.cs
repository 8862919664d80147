// Stand-in for the NGUI plug-in: UIWidget, a rectangle with colour, size, pivot and depth (no drawing).
using System;
using UnityEngine;

public class UIWidget : UIRect
{
    public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

    /// <summary>How colorSecond and colorThird blend with color when the widget is gradiented.</summary>
    public enum WidgetGradientType { Vertical2Points, Vertical3Points, Horizontal2Points, Horizontal3Points }

    public delegate void OnDimensionsChanged();

    [SerializeField] protected Color mColor = Color.white;
    [SerializeField] protected Pivot mPivot = Pivot.Center;
    [SerializeField] protected int mWidth = 100;
    [SerializeField] protected int mHeight = 100;
    [SerializeField] protected int mDepth;
    [SerializeField] protected bool mGradiented;
    [SerializeField] protected WidgetGradientType mGradientType;

    public Color colorSecond = Color.white;
    public Color colorThird = Color.white;
    public OnDimensionsChanged onChange;
    public bool autoResizeBoxCollider;
    public bool hideIfOffScreen;

    protected UIPanel mPanel;
    protected bool mChanged = true;
    Vector3[] mCorners = new Vector3[4];

    public Color color
    {
        get { return mColor; }
        set { if (mColor != value) { mColor = value; MarkAsChanged(); } }
    }

    public override float alpha
    {
        get { return mColor.a; }
        set { if (mColor.a != value) { mColor.a = value; MarkAsChanged(); } }
    }

    protected override float CalculateFinalAlpha()
    {
        UIRect p = parent;
        return p != null ? p.finalAlpha * mColor.a : mColor.a;
    }

    /// <summary>
    /// Only alpha and the active state count here. In NGUI, a widget that its panel has clipped or
    /// culled also counts as not visible.
    /// </summary>
    public bool isVisible { get { return finalAlpha > 0.001f && isActiveAndEnabled; } }

    public void SetGradiented(bool gradiented, WidgetGradientType type)
    {
        mGradiented = gradiented;
        mGradientType = type;
        MarkAsChanged();
    }

    public bool IsGradiented() { return mGradiented; }
    public WidgetGradientType gradientType { get { return mGradientType; } }

    public int width
    {
        get { return mWidth; }
        set { SetDimensions(value, mHeight); }
    }

    public int height
    {
        get { return mHeight; }
        set { SetDimensions(mWidth, value); }
    }

    public virtual int minWidth { get { return 2; } }
    public virtual int minHeight { get { return 2; } }

    public Vector2 localSize { get { return new Vector2(mWidth, mHeight); } }

    /// <summary>Sets the size, kept at the minimum or more; the pivot stays in place.</summary>
    public void SetDimensions(int w, int h)
    {
        // autoResizeBoxCollider is never read in this stub. In NGUI, SetDimensions also resizes
        // the widget's box collider when that flag is set.
        w = Mathf.Max(w, minWidth);
        h = Mathf.Max(h, minHeight);
        if (mWidth == w && mHeight == h) return;
        mWidth = w;
        mHeight = h;
        MarkAsChanged();
        onChange?.Invoke();
    }

    public int depth
    {
        get { return mDepth; }
        set { if (mDepth != value) { mDepth = value; MarkAsChanged(); } }
    }

    public Pivot pivot
    {
        get { return mPivot; }
        set { if (mPivot != value) { mPivot = value; MarkAsChanged(); } }
    }

    public Vector2 pivotOffset { get { return NGUIMath.GetPivotOffset(mPivot); } }

    public UIPanel panel
    {
        get
        {
            if (mPanel == null) mPanel = NGUITools.FindInParents<UIPanel>(gameObject);
            return mPanel;
        }
        set { mPanel = value; }
    }

    public bool hasChanged { get { return mChanged; } }

    public virtual void MarkAsChanged()
    {
        mChanged = true;
        if (panel != null) panel.widgetsChanged = true;
    }

    public override void Invalidate(bool includeChildren) { MarkAsChanged(); }

    /// <summary>Left, bottom, right and top edges relative to the widget's own position.</summary>
    public Vector4 drawingDimensions
    {
        get
        {
            Vector2 offset = pivotOffset;
            float x0 = -offset.x * mWidth, y0 = -offset.y * mHeight;
            return new Vector4(x0, y0, x0 + mWidth, y0 + mHeight);
        }
    }

    /// <summary>Bottom-left, top-left, top-right and bottom-right corners in local space.</summary>
    public override Vector3[] localCorners
    {
        get
        {
            Vector4 d = drawingDimensions;
            mCorners[0] = new Vector3(d.x, d.y);
            mCorners[1] = new Vector3(d.x, d.w);
            mCorners[2] = new Vector3(d.z, d.w);
            mCorners[3] = new Vector3(d.z, d.y);
            return mCorners;
        }
    }

    public override Vector3[] worldCorners
    {
        get
        {
            Vector4 d = drawingDimensions;
            Transform t = transform;
            return new[]
            {
                t.TransformPoint(new Vector3(d.x, d.y)),
                t.TransformPoint(new Vector3(d.x, d.w)),
                t.TransformPoint(new Vector3(d.z, d.w)),
                t.TransformPoint(new Vector3(d.z, d.y)),
            };
        }
    }

    /// <summary>Moves and resizes the widget so its edges follow the anchored targets.</summary>
    protected override void OnAnchor()
    {
        Transform t = transform;
        Transform space = t.parent;
        Vector3 pos = t.localPosition;
        Vector2 offset = pivotOffset;
        float lt = pos.x - offset.x * mWidth;
        float rt = lt + mWidth;
        float bt = pos.y - offset.y * mHeight;
        float tt = bt + mHeight;

        if (leftAnchor.target) lt = leftAnchor.Resolve(space, 0);
        if (rightAnchor.target) rt = rightAnchor.Resolve(space, 0);
        if (bottomAnchor.target) bt = bottomAnchor.Resolve(space, 1);
        if (topAnchor.target) tt = topAnchor.Resolve(space, 1);

        if (!leftAnchor.target && rightAnchor.target) lt = rt - mWidth;
        if (leftAnchor.target && !rightAnchor.target) rt = lt + mWidth;
        if (!bottomAnchor.target && topAnchor.target) bt = tt - mHeight;
        if (bottomAnchor.target && !topAnchor.target) tt = bt + mHeight;

        int w = Mathf.FloorToInt(rt - lt + 0.5f);
        int h = Mathf.FloorToInt(tt - bt + 0.5f);
        w = Mathf.Max(w, minWidth);
        h = Mathf.Max(h, minHeight);
        var newPos = new Vector3(Mathf.Lerp(lt, lt + w, offset.x), Mathf.Lerp(bt, bt + h, offset.y), pos.z);
        if (newPos != pos) t.localPosition = newPos;
        SetDimensions(w, h);
    }

    protected override void OnInit()
    {
        base.OnInit();
        mPanel = null;
        MarkAsChanged();
    }

    protected override void OnDisable()
    {
        base.OnDisable();
        if (panel != null) panel.widgetsChanged = true;
    }

    /// <summary>The widget's rect in its own space.</summary>
    public Bounds CalculateBounds() { return CalculateBounds(null); }

    /// <summary>The widget's rect in the space of relativeParent (the widget's own space when null).</summary>
    public Bounds CalculateBounds(Transform relativeParent)
    {
        Vector3[] corners = relativeParent == null ? localCorners : worldCorners;
        var b = new Bounds(relativeParent == null ? corners[0] : relativeParent.InverseTransformPoint(corners[0]), Vector3.zero);
        for (int i = 1; i < 4; ++i) b.Encapsulate(relativeParent == null ? corners[i] : relativeParent.InverseTransformPoint(corners[i]));
        return b;
    }

    [field: SerializeField] public virtual Material material { get; set; }
    public virtual Texture mainTexture
    {
        get { return material != null ? material.mainTexture : null; }
        set { if (material != null) { material.mainTexture = value; MarkAsChanged(); } }
    }

    public virtual void MakePixelPerfect()
    {
        Vector3 pos = transform.localPosition;
        transform.localPosition = new Vector3(Mathf.Round(pos.x), Mathf.Round(pos.y), Mathf.Round(pos.z));
    }
}
