/*
 * Navigation item for a UIButtonN2O. Select sends OnPress true and then false to a
 * DraggableUIButtonN2OController if one is present, and otherwise emulates a press and release on
 * the button. Highlight does nothing.
 */
using UnityEngine;

[RequireComponent(typeof(UIButtonN2O))]
[DisallowMultipleComponent]
public class N2OUINavigationButton : N2OUINavigationItem {
    private UIButtonN2O button;
    private DraggableUIButtonN2OController draggableButton;

    public override void Select() {
        this.GetComponentIfNull<DraggableUIButtonN2OController>(ref draggableButton);
        // A draggable controller takes priority over the button, which the RequireComponent
        // attribute guarantees is present.
        if (draggableButton != null) {
            draggableButton.SendMessage("OnPress", true);
            draggableButton.SendMessage("OnPress", false);
        } else {
            this.GetComponentIfNull<UIButtonN2O>(ref button);
            button.EmulatePress(true);
            button.EmulatePress(false);
        }
    }

    public override void Highlight(bool h) { }
}
