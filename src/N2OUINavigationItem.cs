/*
 * Base for objects that the navigation can highlight and select. Subclasses define what Select and
 * Highlight do.
 */
using UnityEngine;

public abstract class N2OUINavigationItem : MonoBehaviour {
    public bool startSelected;
    public bool checkForRaycast;
    public bool excludeVisibilityCheck;
    /// <summary>
    /// Explicit neighbours for each direction, which N2OUINavigation checks before its spatial
    /// search.
    /// </summary>
    public N2OUINavigationItem up;
    public N2OUINavigationItem down;
    public N2OUINavigationItem left;
    public N2OUINavigationItem right;

    public bool UseColliderForHighlighter;

    DeprecatedViewModelAbstract viewModel;

    /// <summary>
    /// Looked up lazily from the parents. It returns null once this component has been destroyed.
    /// </summary>
    public DeprecatedViewModelAbstract ViewModel {
        get {
            if (viewModel.IsNull()) {
                viewModel = this.IsNull() ? null : gameObject.GetFirstParentByType<DeprecatedViewModelAbstract>();
            }
            return viewModel;
        }
    }

    public abstract void Select();
    public abstract void Highlight(bool h);
}
