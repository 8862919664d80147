/*
 * Navigation item for a UIInput: selecting it focuses the input field, and Highlight does nothing.
 */
using UnityEngine;

[RequireComponent(typeof(UIInput))]
public class N2OUINavigationInputField : N2OUINavigationItem {
    private UIInput input;

    public N2OUINavigationInputField() { }

    private void Start() {
        // Cached at Start, so Select relies on Start having already run.
        input = GetComponent<UIInput>();
    }

    public override void Select() {
        input.isSelected = true;
    }

    public override void Highlight(bool h) { }
}
