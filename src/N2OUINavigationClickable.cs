/*
 * Navigation item that clicks an NGUI object in whichever way the object accepts input. Highlight
 * does nothing.
 */
using UnityEngine;

public class N2OUINavigationClickable : N2OUINavigationItem {
    public override void Select() {
        // Clears the current NGUI selection before dispatching.
        UICamera.selectedObject = null;
        // The checks run in order, and only the first match is used. List elements receive an
        // OnPress pair that requires a receiver.
        if (gameObject.HasComponent<NguiLayouts.Lists.NguiLayoutListsElement>() || gameObject.HasComponent<UListItemBehaviour>()) {
            SendMessage("OnPress", true, SendMessageOptions.RequireReceiver);
            SendMessage("OnPress", false, SendMessageOptions.RequireReceiver);
        } else if (gameObject.HasComponent<NoBindingButton>()) {
            NoBindingButton nbb = gameObject.GetComponent<NoBindingButton>();
            nbb.EmulatePress();
        } else if (gameObject.HasComponent<UIEventListener>()) {
            UIEventListener listener = gameObject.GetComponent<UIEventListener>();
            // Both handlers can fire: an OnPress pair when onPress is set, and an OnClick
            // broadcast when onClick is set.
            if (listener.onPress != null) {
                SendMessage("OnPress", true, SendMessageOptions.RequireReceiver);
                SendMessage("OnPress", false, SendMessageOptions.RequireReceiver);
            }
            if (listener.onClick != null) {
                BroadcastMessage("OnClick", SendMessageOptions.RequireReceiver);
            }
        }  else {
            // The fallback broadcasts OnClick to this object and its children without requiring a
            // receiver.
            BroadcastMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        }
    }

    public override void Highlight(bool h) { }
}
