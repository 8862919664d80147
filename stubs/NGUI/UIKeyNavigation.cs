// Stand-in for the NGUI plug-in: UIKeyNavigation, the neighbours a gamepad or keyboard moves the selection to.
using UnityEngine;

public class UIKeyNavigation : MonoBehaviour
{
    public static BetterList<UIKeyNavigation> list = new BetterList<UIKeyNavigation>();

    public bool startsSelected;
    public GameObject onUp;
    public GameObject onDown;
    public GameObject onLeft;
    public GameObject onRight;
    public GameObject onClick;

    protected virtual void OnEnable()
    {
        list.Add(this);
        if (startsSelected && UICamera.selectedObject == null) UICamera.selectedObject = gameObject;
    }

    protected virtual void OnDisable() { list.Remove(this); }

    protected virtual void OnClick()
    {
        if (onClick != null) UICamera.selectedObject = onClick;
    }
}
