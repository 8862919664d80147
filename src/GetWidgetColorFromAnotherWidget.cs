/*
 * Each frame, and in edit mode too, copies up to three colors onto this object's UIWidget from
 * other widgets: color from the first source, colorSecond from the second and colorThird from the
 * third. Each copy runs only when its flag is set and its source is assigned.
 */
using UnityEngine;

[ExecuteInEditMode()]
public class GetWidgetColorFromAnotherWidget : MonoBehaviour
{
    [SerializeField] bool getColor = true;
    [SerializeField] UIWidget sourceColorWidget;
    [SerializeField] bool getColorSecond;
    [SerializeField] UIWidget sourceColorSecondWidget;
    [SerializeField] bool getColorThird;
    [SerializeField] UIWidget sourceColorThirdWidget;

    private UIWidget widget;

    private UIWidget Widget
    {
        get
        {
            if (widget == null)
            {
                widget = GetComponent<UIWidget>();
            }
            return widget;
        }
    }

    void Update()
    {
        if (Widget != null)
        {
            // The three copies are independent. For example, with getColorSecond false,
            // colorSecond is left as it is while the other two still update.
            if (getColor && sourceColorWidget != null)
            {
                Widget.color = sourceColorWidget.color;
            }
            if (getColorSecond && sourceColorSecondWidget != null)
            {
                Widget.colorSecond = sourceColorSecondWidget.colorSecond;
            }
            if (getColorThird && sourceColorThirdWidget != null)
            {
                Widget.colorThird = sourceColorThirdWidget.colorThird;
            }
        }
    }
}
