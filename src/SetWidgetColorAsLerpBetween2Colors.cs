using UnityEngine;

/// <summary>
/// Colours a colour bar's handle by its height on the bar: colorFrom at the bottom, colorTo at the
/// top, mixed in between (the saturation and brightness bars of the colour picker).
/// </summary>
[ExecuteInEditMode()]
public class SetWidgetColorAsLerpBetween2Colors : MonoBehaviour {
    [SerializeField]
    private Color colorFrom = Color.black;
    [SerializeField]
    private Color colorTo = Color.white;

    private UIWidget parentWidget;
    private UIWidget widget;

    private UIWidget ParentWidget {
        get {
            if (parentWidget == null && transform.parent != null) {
                parentWidget = transform.parent.GetComponent< UIWidget >();
            }
            return parentWidget;
        }
    }

    private UIWidget Widget {
        get {
            if (widget == null) {
                widget = GetComponent< UIWidget >();
            }
            return widget;
        }
    }

    public void Update()
    {
        if (ParentWidget == null || Widget == null) {
            return;
        }
        Bounds bounds = ParentWidget.CalculateBounds();
        float yMin = bounds.center.y - bounds.size.y / 2.0f;
        // Example: a bar 200 high from -100, handle at y 50, gives three quarters of the way.
        float t = bounds.size.y > 0f ? Mathf.Clamp01((transform.localPosition.y - yMin) / bounds.size.y) : 0f;
        Widget.color = Color.Lerp(colorFrom, colorTo, t);
    }
}
