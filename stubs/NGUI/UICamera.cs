// Stand-in for the NGUI plug-in: UICamera, which sends NGUI's events (OnPress, OnClick, OnDrag...) to objects.
using System.Collections.Generic;
using UnityEngine;

public class UICamera : MonoBehaviour
{
    public static List<UICamera> list = new List<UICamera>();
    public static UICamera current;
    public static Vector2 lastTouchPosition = Vector2.zero;
    /// <summary>What the last press hit.</summary>
    public static RaycastHit lastHit;
    public static GameObject genericEventHandler;

    static GameObject mSelected;

    /// <summary>The object with the keyboard focus; changing it sends OnSelect(false) and OnSelect(true).</summary>
    public static GameObject selectedObject
    {
        get { return mSelected; }
        set
        {
            if (mSelected == value) return;
            GameObject old = mSelected;
            mSelected = value;
            if (old != null) Notify(old, "OnSelect", false);
            if (value != null) Notify(value, "OnSelect", true);
        }
    }

    /// <summary>Sends an NGUI event to the object and to the generic event handler.</summary>
    public static void Notify(GameObject go, string funcName, object obj)
    {
        if (go == null || !go.activeInHierarchy) return;
        go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
        if (genericEventHandler != null && genericEventHandler != go)
            genericEventHandler.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// A finger on the object and off it again, as the touch processing sends it to the object
    /// hit: OnPress(true), OnPress(false), then OnClick.
    /// </summary>
    public static void Tap(GameObject hit)
    {
        lastHit = new RaycastHit { collider = hit.GetComponent<Collider>(), point = hit.transform.position };
        // The device reports the touch where the object shows on the screen.
        Camera camera = hit.GetComponentInParent<Camera>();
        lastTouchPosition = camera != null ? (Vector2)camera.WorldToScreenPoint(hit.transform.position) : (Vector2)hit.transform.position;
        Input.Tap(0, lastTouchPosition);
        Notify(hit, "OnPress", true);
        Notify(hit, "OnPress", false);
        Notify(hit, "OnClick", null);
    }

    protected virtual void OnEnable() { list.Add(this); if (current == null) current = this; }
    protected virtual void OnDisable() { list.Remove(this); if (current == this) current = list.Count > 0 ? list[0] : null; }
}
