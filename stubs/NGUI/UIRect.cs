// Stand-in for the NGUI plug-in: UIRect, the base of widgets and panels, with its four edge anchors.
using System;
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    [Serializable]
    public class AnchorPoint
    {
        public Transform target;
        public float relative;
        public int absolute;
        [NonSerialized] public UIRect rect;

        public AnchorPoint() { }
        public AnchorPoint(float relative) { this.relative = relative; }

        public void Set(float relative, float absolute)
        {
            this.relative = relative;
            this.absolute = Mathf.FloorToInt(absolute + 0.5f);
        }

        public void Set(Transform target, float relative, float absolute)
        {
            this.target = target;
            this.relative = relative;
            this.absolute = Mathf.FloorToInt(absolute + 0.5f);
        }

        /// <summary>The target's edge (or point) in the given space, between its two sides by relative, plus absolute.</summary>
        internal float Resolve(Transform relativeTo, int axis)
        {
            rect = target != null ? target.GetComponent<UIRect>() : null;
            if (rect != null)
            {
                Vector3[] sides = rect.GetSides(relativeTo);
                float a = axis == 0 ? sides[0].x : sides[3].y;
                float b = axis == 0 ? sides[2].x : sides[1].y;
                return Mathf.Lerp(a, b, relative) + absolute;
            }
            Vector3 p = relativeTo != null ? relativeTo.InverseTransformPoint(target.position) : target.position;
            return (axis == 0 ? p.x : p.y) + absolute;
        }
    }

    public AnchorPoint leftAnchor = new AnchorPoint();
    public AnchorPoint rightAnchor = new AnchorPoint(1f);
    public AnchorPoint bottomAnchor = new AnchorPoint();
    public AnchorPoint topAnchor = new AnchorPoint(1f);

    public enum AnchorUpdate { OnEnable, OnUpdate, OnStart }
    public AnchorUpdate updateAnchors = AnchorUpdate.OnUpdate;

    protected bool mStarted;
    UIRect mParent;
    bool mParentFound;

    public GameObject cachedGameObject { get { return gameObject; } }
    public Transform cachedTransform { get { return transform; } }

    public abstract float alpha { get; set; }

    /// <summary>The alpha multiplied by the alphas of the rects above it.</summary>
    public float finalAlpha { get { return CalculateFinalAlpha(); } }
    protected abstract float CalculateFinalAlpha();

    public abstract Vector3[] localCorners { get; }
    public abstract Vector3[] worldCorners { get; }

    public UIRect parent
    {
        get
        {
            if (!mParentFound)
            {
                mParentFound = true;
                mParent = transform.parent != null ? NGUITools.FindInParents<UIRect>(transform.parent.gameObject) : null;
            }
            return mParent;
        }
    }

    public UIRoot root { get { return NGUITools.FindInParents<UIRoot>(gameObject); } }

    public bool isFullyAnchored { get { return leftAnchor.target && rightAnchor.target && topAnchor.target && bottomAnchor.target; } }
    public virtual bool isAnchoredHorizontally { get { return leftAnchor.target || rightAnchor.target; } }
    public virtual bool isAnchoredVertically { get { return bottomAnchor.target || topAnchor.target; } }
    public bool isAnchored { get { return isAnchoredHorizontally || isAnchoredVertically; } }

    /// <summary>Left, top, right and bottom side centres in the given space.</summary>
    public virtual Vector3[] GetSides(Transform relativeTo)
    {
        Vector3[] c = worldCorners;
        var sides = new Vector3[4];
        sides[0] = Vector3.Lerp(c[0], c[1], 0.5f);
        sides[1] = Vector3.Lerp(c[1], c[2], 0.5f);
        sides[2] = Vector3.Lerp(c[2], c[3], 0.5f);
        sides[3] = Vector3.Lerp(c[3], c[0], 0.5f);
        if (relativeTo != null)
            for (int i = 0; i < 4; ++i) sides[i] = relativeTo.InverseTransformPoint(sides[i]);
        return sides;
    }

    /// <summary>
    /// Does nothing in this stub. NGUI's UIRect marks the rect as changed, and with includeChildren
    /// it passes the call on to its child rects.
    /// </summary>
    public virtual void Invalidate(bool includeChildren) { }

    public void SetAnchor(Transform t) { SetAnchor(t != null ? t.gameObject : null); }

    /// <summary>Anchors all four edges to the object, keeping the current position and size.</summary>
    public void SetAnchor(GameObject go)
    {
        Transform t = go != null ? go.transform : null;
        leftAnchor.target = t; rightAnchor.target = t; topAnchor.target = t; bottomAnchor.target = t;
        ResetAnchors();
        UpdateAnchors();
    }

    public void SetAnchor(GameObject go, int left, int bottom, int right, int top)
    {
        Transform t = go != null ? go.transform : null;
        leftAnchor.Set(t, 0f, left);
        rightAnchor.Set(t, 1f, right);
        bottomAnchor.Set(t, 0f, bottom);
        topAnchor.Set(t, 1f, top);
        ResetAnchors();
        UpdateAnchors();
    }

    public void SetAnchor(GameObject go, float left, int leftOffset, float bottom, int bottomOffset, float right, int rightOffset, float top, int topOffset)
    {
        Transform t = go != null ? go.transform : null;
        leftAnchor.Set(t, left, leftOffset);
        rightAnchor.Set(t, right, rightOffset);
        bottomAnchor.Set(t, bottom, bottomOffset);
        topAnchor.Set(t, top, topOffset);
        ResetAnchors();
        UpdateAnchors();
    }

    /// <summary>Anchors the edges to the object, given in the order left, top, right, bottom: relative place and pixel offset each.</summary>
    /// <summary>All four sides anchored to the target's, as SetAnchor(go).</summary>
    public void SetAnchors(GameObject go) { SetAnchor(go); }

    public void SetAnchors(GameObject go, float left, int leftOffset, float top, int topOffset, float right, int rightOffset, float bottom, int bottomOffset)
    {
        SetAnchor(go, left, leftOffset, bottom, bottomOffset, right, rightOffset, top, topOffset);
    }

    /// <summary>Forgets the cached parent and anchor rects, so they are looked up again.</summary>
    public void ResetAnchors()
    {
        mParentFound = false;
        leftAnchor.rect = leftAnchor.target ? leftAnchor.target.GetComponent<UIRect>() : null;
        rightAnchor.rect = rightAnchor.target ? rightAnchor.target.GetComponent<UIRect>() : null;
        bottomAnchor.rect = bottomAnchor.target ? bottomAnchor.target.GetComponent<UIRect>() : null;
        topAnchor.rect = topAnchor.target ? topAnchor.target.GetComponent<UIRect>() : null;
    }

    public void UpdateAnchors()
    {
        if (isAnchored) OnAnchor();
    }

    int mUpdateFrame = -1;

    /// <summary>Brings the rect up to date with its transform, once a frame: the anchors are resolved again and a widget is redrawn.</summary>
    public void UpdateTransform(int frame)
    {
        if (mUpdateFrame == frame) return;
        mUpdateFrame = frame;
        UpdateAnchors();
        Invalidate(false);
    }

    protected abstract void OnAnchor();
    protected virtual void OnStart() { }
    protected virtual void OnUpdate() { }
    protected virtual void OnInit() { mParentFound = false; }

    protected virtual void OnEnable()
    {
        OnInit();
        if (mStarted && updateAnchors == AnchorUpdate.OnEnable) UpdateAnchors();
    }

    protected virtual void OnDisable() { }

    protected void Start()
    {
        mStarted = true;
        OnInit();
        OnStart();
        UpdateAnchors();
    }

    public void Update()
    {
        if (updateAnchors == AnchorUpdate.OnUpdate) UpdateAnchors();
        OnUpdate();
    }
}
