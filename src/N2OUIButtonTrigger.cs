/*
 * Delivers emulated presses to the first handler found on this object: UIButtonN2O, then
 * NoBindingButton, and otherwise plain OnPress messages. Select is a press followed by a release.
 */
using UnityEngine;

public class N2OUIButtonTrigger : MonoBehaviour {
    private UIButtonN2O button;
    private NoBindingButton noBindingButton;

    protected void SendOnPress(bool press) {
        this.GetComponentIfNull<UIButtonN2O>(ref button);
        if (button != null) {
            button.EmulatePress(press);
        } else {
            this.GetComponentIfNull<NoBindingButton>(ref noBindingButton);
            if (noBindingButton != null) {
                noBindingButton.EmulatePress(press);
            } else {
                // The fallback always follows with OnPress(false), so even a press-only call
                // leaves the object released.
                SendMessage("OnPress", press);
                SendMessage("OnPress", false);
            }
        }
    }

    protected void Select() {
        SendOnPress(true);
        SendOnPress(false);
    }
}
