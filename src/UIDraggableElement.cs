/*
 * Moves this object with NGUI drag events along the axes enabled in the inspector. Each axis is
 * clamped to an interval that is either serialized or read from the bounds of the nearest parent
 * widget when the press begins. Listed components are disabled in Awake and enabled only while the
 * object is held.
 */
using UnityEngine;

public class UIDraggableElement : MonoBehaviour
{

    private UIWidget parentWidget;
    [SerializeField]
    private bool moveX;
    [SerializeField]
    private bool getPosXIntervalFromParentRect;
    [SerializeField]
    private bool moveY;
    [SerializeField]
    private bool getPosYIntervalFromParentRect;
    private Rect parentRect = new Rect();
    [SerializeField]
    private Vector2 posXInterval = Vector2.zero;
    [SerializeField]
    private Vector2 posYInterval = Vector2.zero;
    [SerializeField]
    private MonoBehaviour[] componentsToEnableOnlyWhilePressing = new MonoBehaviour[0];


    private UIWidget ParentWidget
    {
        get
        {
            if (parentWidget == null && transform.parent != null)
            {
                // The search starts at the parent, so a widget on this object is not returned. The
                // result is cached once found.
                parentWidget = ObjectExtensions.SlowlyGetFirstParentByType<UIWidget>(transform.parent.gameObject, false);
            }
            return parentWidget;
        }
    }

    private Rect ParentRect
    {
        get
        {
            if (ParentWidget != null)
            {
                Bounds bounds = ParentWidget.CalculateBounds();
                // Recomputed from the widget's bounds on each get and converted from centre and
                // size into a corner-based rectangle. Without a parent widget, the last value is
                // returned, initially an empty rectangle at the origin.
                parentRect.Set(bounds.center.x - bounds.size.x / 2, bounds.center.y - bounds.size.y / 2, bounds.size.x, bounds.size.y);
            }
            return parentRect;
        }
    }

    void Awake()
    {
        foreach (var component in componentsToEnableOnlyWhilePressing)
        {
            component.enabled = false;
        }
    }

    private void OnPress(bool isPressed)
    {
        foreach (var component in componentsToEnableOnlyWhilePressing)
        {
            component.enabled = isPressed;
        }
        if (!isPressed)
        {
            return;
        }
        // Intervals are captured only at press time, so bounds changes during a drag take effect
        // on the next press.
        if (getPosXIntervalFromParentRect)
        {
            posXInterval.x = ParentRect.xMin;
            posXInterval.y = ParentRect.xMax;
        }
        if (getPosYIntervalFromParentRect)
        {
            posYInterval.x = ParentRect.yMin;
            posYInterval.y = ParentRect.yMax;
        }
    }

    private void OnDrag(Vector2 delta)
    {
        if (!enabled)
        {
            return;
        }
        var localPosition = transform.localPosition;
        if (moveX)
        {
            localPosition.x += delta.x;           
            // With an interval of (-50, 50), x at 40 and a delta of 20 gives 60, which is clamped
            // to 50.
            if (localPosition.x < posXInterval.x)
            {
                localPosition.x = posXInterval.x;
            }
            else if (localPosition.x > posXInterval.y)
            {
                localPosition.x = posXInterval.y;
            }
        }
        if (moveY)
        {
            localPosition.y += delta.y;
            if (localPosition.y < posYInterval.x)
            {
                localPosition.y = posYInterval.x;
            }
            else if (localPosition.y > posYInterval.y)
            {
                localPosition.y = posYInterval.y;
            }
        }
        transform.localPosition = localPosition;
    }
}
