/*
 * When a gamepad is present, waits for the draggable car list to focus an element, then highlights
 * that element's navigation item through N2OUINavigationRoot.Instance.
 */
using UnityEngine;
using NguiLayouts.Lists;

public class N2OUINavigationCarsList : N2OUINavigationList {
    [Inject]
    private SystemTools systemTools;

    NguiLayoutListDraggableFocused list;

    private void Awake() {
        DependencyInjector.Inject(this);
        // Without a gamepad, the list is not fetched and no handler is registered.
        if (systemTools.IsGamepadPresent()) {
            list = GetComponent<NguiLayoutListDraggableFocused>();
            list.OnFocused += HighlightSelectedCar;
        }
    }

    void HighlightSelectedCar(NguiLayoutListsElement focusedElement) {
        if (focusedElement == null) return;
        // Unsubscribing at the first non-null focus makes this a one-time highlight. Null focus
        // events keep it waiting.
        list.OnFocused -= HighlightSelectedCar;
        N2OUINavigationItem navigationItem = focusedElement.GetComponent<N2OUINavigationItem>();
        N2OUINavigationRoot.Instance.Highlight(navigationItem);
    }
}
