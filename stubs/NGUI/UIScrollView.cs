// Stand-in for the NGUI plug-in: UIScrollView, content moved inside a clipped panel, with momentum and bounds.
using UnityEngine;

[RequireComponent(typeof(UIPanel))]
public class UIScrollView : MonoBehaviour
{
    public enum Movement { Horizontal, Vertical, Unrestricted, Custom }
    public enum DragEffect { None, Momentum, MomentumAndSpring }

    public Movement movement = Movement.Horizontal;
    public DragEffect dragEffect = DragEffect.MomentumAndSpring;
    public bool restrictWithinPanel = true;
    public bool disableDragIfFits;
    public float momentumAmount = 35f;
    public float scrollWheelFactor = 0.25f;
    public Vector2 customMovement = new Vector2(1f, 0f);
    public UIProgressBar horizontalScrollBar;
    public UIProgressBar verticalScrollBar;
    /// <summary>Inactive children count in the content bounds too.</summary>
    public bool considerInactive;
    public Vector3 currentMomentum = Vector3.zero;

    UIPanel mPanel;
    bool mPressed;
    bool mDragStarted;

    public UIPanel panel { get { if (mPanel == null) mPanel = GetComponent<UIPanel>(); return mPanel; } }

    public bool isDragging { get { return mPressed && mDragStarted; } }

    public bool canMoveHorizontally
    {
        get { return movement == Movement.Horizontal || movement == Movement.Unrestricted || (movement == Movement.Custom && customMovement.x != 0f); }
    }

    public bool canMoveVertically
    {
        get { return movement == Movement.Vertical || movement == Movement.Unrestricted || (movement == Movement.Custom && customMovement.y != 0f); }
    }

    /// <summary>Whether the content is wider than the visible region.</summary>
    public virtual bool shouldMoveHorizontally
    {
        get
        {
            Vector3 min, max;
            if (!ContentExtents(out min, out max)) return false;
            Vector4 clip = panel.finalClipRegion;
            float view = clip.z - (panel.clipping == UIDrawCall.Clipping.SoftClip ? panel.clipSoftness.x * 2f : 0f);
            return Mathf.RoundToInt(max.x - min.x) > view;
        }
    }

    public virtual bool shouldMoveVertically
    {
        get
        {
            Vector3 min, max;
            if (!ContentExtents(out min, out max)) return false;
            Vector4 clip = panel.finalClipRegion;
            float view = clip.w - (panel.clipping == UIDrawCall.Clipping.SoftClip ? panel.clipSoftness.y * 2f : 0f);
            return Mathf.RoundToInt(max.y - min.y) > view;
        }
    }

    protected virtual bool shouldMove
    {
        get { return !disableDragIfFits || (canMoveHorizontally && shouldMoveHorizontally) || (canMoveVertically && shouldMoveVertically); }
    }

    bool ContentExtents(out Vector3 min, out Vector3 max)
    {
        return NGUIMath.WidgetExtents(transform, transform, considerInactive, out min, out max);
    }

    /// <summary>Moves the content by the offset; the clip region moves back, so the view stays on screen.</summary>
    public virtual void MoveRelative(Vector3 relative)
    {
        transform.localPosition += relative;
        Vector2 co = panel.clipOffset;
        co.x -= relative.x;
        co.y -= relative.y;
        panel.clipOffset = co;
        UpdateScrollbars();
    }

    public void MoveAbsolute(Vector3 absolute)
    {
        Vector3 a = transform.InverseTransformPoint(absolute);
        Vector3 b = transform.InverseTransformPoint(Vector3.zero);
        MoveRelative(a - b);
    }

    /// <summary>The shift that would bring the content back inside the visible region.</summary>
    Vector3 ConstrainOffset()
    {
        Vector3 min, max;
        if (!ContentExtents(out min, out max)) return Vector3.zero;
        Vector4 clip = panel.finalClipRegion;
        float cx0 = clip.x - clip.z * 0.5f, cx1 = clip.x + clip.z * 0.5f;
        float cy0 = clip.y - clip.w * 0.5f, cy1 = clip.y + clip.w * 0.5f;
        var offset = Vector3.zero;
        offset.x = Constrain(min.x, max.x, cx0, cx1, false);
        offset.y = Constrain(min.y, max.y, cy0, cy1, true);
        if (!canMoveHorizontally) offset.x = 0f;
        if (!canMoveVertically) offset.y = 0f;
        return offset;
    }

    /// <summary>Content smaller than the view sticks to its left or top side; larger content may not leave a gap.</summary>
    static float Constrain(float min, float max, float vmin, float vmax, bool topFirst)
    {
        if (max - min <= vmax - vmin) return topFirst ? vmax - max : vmin - min;
        if (min > vmin) return vmin - min;
        if (max < vmax) return vmax - max;
        return 0f;
    }

    public bool RestrictWithinBounds(bool instant)
    {
        Vector3 offset = ConstrainOffset();
        if (offset.sqrMagnitude <= 0.1f) return false;
        MoveRelative(offset);
        currentMomentum = Vector3.zero;
        return true;
    }

    /// <summary>Puts the content back at its start: left edge on the view's left, top edge on the view's top.</summary>
    public void ResetPosition()
    {
        Vector3 min, max;
        if (!ContentExtents(out min, out max)) return;
        Vector4 clip = panel.finalClipRegion;
        var offset = Vector3.zero;
        if (canMoveHorizontally) offset.x = (clip.x - clip.z * 0.5f) - min.x;
        if (canMoveVertically) offset.y = (clip.y + clip.w * 0.5f) - max.y;
        currentMomentum = Vector3.zero;
        MoveRelative(offset);
    }

    /// <summary>Stops the view and puts the content at the given local position (the modified NGUI's form).</summary>
    public void Reset(Vector2 position)
    {
        currentMomentum = Vector3.zero;
        MoveRelative(new Vector3(position.x, position.y, transform.localPosition.z) - transform.localPosition);
    }

    /// <summary>The scroll bars show how far the view has moved along the content.</summary>
    public void UpdateScrollbars()
    {
        Vector3 min, max;
        if (!ContentExtents(out min, out max)) return;
        Vector4 clip = panel.finalClipRegion;
        if (horizontalScrollBar != null && max.x - min.x > clip.z)
            horizontalScrollBar.value = ((clip.x - clip.z * 0.5f) - min.x) / ((max.x - min.x) - clip.z);
        if (verticalScrollBar != null && max.y - min.y > clip.w)
            verticalScrollBar.value = (max.y - (clip.y + clip.w * 0.5f)) / ((max.y - min.y) - clip.w);
    }

    /// <summary>A wheel scroll: adds momentum along the scroll axis.</summary>
    public void Scroll(float delta)
    {
        if (!enabled || !NGUITools.GetActive(gameObject) || scrollWheelFactor == 0f) return;
        if (!shouldMove) return;
        float amount = delta * scrollWheelFactor * momentumAmount;
        if (canMoveVertically) currentMomentum.y -= amount;
        else if (canMoveHorizontally) currentMomentum.x += amount;
    }

    void OnPress(bool pressed)
    {
        if (!enabled) return;
        mPressed = pressed;
        if (pressed) { currentMomentum = Vector3.zero; mDragStarted = false; }
        else if (restrictWithinPanel && dragEffect == DragEffect.MomentumAndSpring && currentMomentum.sqrMagnitude < 0.0001f) RestrictWithinBounds(false);
    }

    /// <summary>A drag moves the content by the delta along the allowed axes and builds momentum.</summary>
    void OnDrag(Vector2 delta)
    {
        if (!enabled || !mPressed || !shouldMove) return;
        mDragStarted = true;
        var offset = new Vector3(canMoveHorizontally ? delta.x : 0f, canMoveVertically ? delta.y : 0f, 0f);
        if (movement == Movement.Custom) offset = new Vector3(delta.x * customMovement.x, delta.y * customMovement.y, 0f);
        MoveRelative(offset);
        if (dragEffect != DragEffect.None) currentMomentum = Vector3.Lerp(currentMomentum, currentMomentum + offset * (0.01f * momentumAmount), 0.67f);
    }

    void LateUpdate()
    {
        if (mPressed || currentMomentum.sqrMagnitude < 0.0001f) return;
        float delta = Time.unscaledDeltaTime;
        MoveRelative(currentMomentum * delta);
        // Momentum fades by about 90% a second.
        currentMomentum *= Mathf.Pow(0.1f, delta);
        if (currentMomentum.sqrMagnitude < 0.0001f) currentMomentum = Vector3.zero;
        if (restrictWithinPanel && dragEffect == DragEffect.MomentumAndSpring && RestrictWithinBounds(false)) currentMomentum = Vector3.zero;
    }
}
