/*
 * On each enable, when a gamepad is present and the enclosing screen is shown, asks the first
 * N2OUINavigationRoot found in the scene to highlight this object's navigation item.
 */
using UnityEngine;

[RequireComponent(typeof(N2OUINavigationItem))]
public class N2OUINavigationHighlightSetter : MonoBehaviour {
    [Inject]
    private SystemTools systemTools;

    private BaseScreenController screenController;

    /// <summary>
    /// Found once by searching up the parents, then cached.
    /// </summary>
    protected BaseScreenController ScreenController {
        get {
            if (screenController.IsNull()) {
                screenController = gameObject.GetFirstParentByType<BaseScreenController>();
            }
            return screenController;
        }
    }

    void OnEnable() {
        // Runs on every enable, so injection has happened before systemTools is read.
        DependencyInjector.Inject(this);
        if (systemTools.IsGamepadPresent() && ScreenController.IsShown) {
            N2OUINavigationRoot n2oUINavigationRoot = GameObject.FindObjectOfType<N2OUINavigationRoot>();
            if (n2oUINavigationRoot != null) {
                n2oUINavigationRoot.Highlight(GetComponent<N2OUINavigationItem>());
            }
        }
    }
}
