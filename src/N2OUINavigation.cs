/*
 * Base for moving a highlight between N2OUINavigationItems and selecting them. Each frame, Update
 * reads a direction from the subclass's GetNavigation. When the direction is non-zero, it
 * unhighlights currentItem and picks the next item: first the item's own up, down, left or right
 * link, then the closest item on screen in that direction, and otherwise the first item found. A
 * select input selects currentItem, or the default item if none is current. Items are gathered
 * from every shown BaseScreenController under the UI camera.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public abstract class N2OUINavigation : MonoBehaviour {
    [NonSerialized]
    public N2OUINavigationItem currentItem;

    [Inject]
    protected UIManager uiManager;

    /// <summary>
    /// Returns the direction input for this frame. Vector2.zero means no move.
    /// </summary>
    protected abstract Vector2 GetNavigation();

    protected virtual bool GetSelectDown() {
        return InputWrapper.UISelect();
    }

    private void Awake() {
        // Fills uiManager, which the item search uses for the camera.
        DependencyInjector.Inject(this);
    }

    private void Update() {
        Vector2 nav = GetNavigation();

        if (nav != Vector2.zero) {
            // The old item loses its highlight before the search. If the search finds nothing, no
            // item stays highlighted.
            if (currentItem != null) currentItem.Highlight(false);
            currentItem = FindNextItem(nav);
            if (currentItem != null) {
                Highlight(currentItem);
            }
        }

        if (GetSelectDown()) {
            // A select without a prior move falls back to the default item, so the first press
            // still acts.
            if (currentItem == null) {
                currentItem = FindDefaultItem(GetItems());
            }

            if (currentItem != null) {
                Select(currentItem);
            }
        }
    }

    public virtual void Highlight(N2OUINavigationItem item) {
        currentItem = item;
        item.Highlight(true);
    }

    protected virtual void Select(N2OUINavigationItem item) {
        item.Select();
    }

    private N2OUINavigationItem FindNextItem(Vector2 nav) {
        if (currentItem != null) {
            // Explicit links win. A null link falls through to the spatial search.
            N2OUINavigationItem definedItem = FindDefinedNextItem(nav);
            if (definedItem != null) {
                return definedItem;
            }
        }

        List<N2OUINavigationItem> buttons = GetItems();

        // The spatial search needs currentItem on a shown screen. Otherwise the default item is
        // used.
        if (currentItem != null && buttons.Contains(currentItem)) {
            Vector3 currentButtonPos = uiManager.Camera.WorldToScreenPoint(currentItem.transform.position);
            return FindClosestItem(currentButtonPos, buttons, nav);
        }

        return FindDefaultItem(buttons);
    }

    protected virtual N2OUINavigationItem FindDefinedNextItem(Vector2 nav) {
        // The larger axis decides. On a tie, vertical links are used.
        if (Mathf.Abs(nav.x) > Mathf.Abs(nav.y)) {
            return nav.x > 0f ? currentItem.right : currentItem.left;
        }
        return nav.y > 0f ? currentItem.up : currentItem.down;
    }

    protected virtual N2OUINavigationItem FindDefaultItem(List<N2OUINavigationItem> buttons) {
        return buttons.IsEmpty() ? null : buttons[0];
    }

    private N2OUINavigationItem FindClosestItem(Vector3 currentButtonPos, List<N2OUINavigationItem> buttons, Vector2 nav) {
        // Starts from currentItem, so if every candidate scores float.MaxValue the highlight stays
        // where it is.
        N2OUINavigationItem closestButton = currentItem;
        float minDist = float.MaxValue;

        foreach (N2OUINavigationItem button in buttons) {
            Vector3 p = uiManager.Camera.WorldToScreenPoint(button.transform.position);
            float dist = GetDistance(currentButtonPos, p, nav);

            if (dist < minDist) {
                closestButton = button;
                minDist = dist;
            }
        }

        return closestButton;
    }

    /// <summary>
    /// Scores a candidate, where lower is better. Off-axis distance counts five times. Example: nav
    /// (1, 0), current at (100, 100) and candidate at (150, 120) give 50 + 20 × 5 = 150.
    /// </summary>
    protected virtual float GetDistance(Vector3 p1, Vector3 p2, Vector2 nav) {
        if (Mathf.Abs(nav.x) > 0.5f) {
            // A candidate on the wrong side, or at the same x, is excluded. This includes the
            // current item, whose difference is 0.
            if ((int)Math.Sign(p2.x - p1.x) != (int)Math.Sign(nav.x)) return float.MaxValue;
            return Mathf.Abs(p2.x - p1.x) + Mathf.Abs(p2.y - p1.y) * 5.0f;
        }

        if (Mathf.Abs(nav.y) > 0.5f) {
            if ((int)Math.Sign(p2.y - p1.y) != (int)Math.Sign(nav.y)) return float.MaxValue;
            return Mathf.Abs(p2.y - p1.y) + Mathf.Abs(p2.x - p1.x) * 5.0f;
        }

        // Directions with both components at 0.5 or below match nothing.
        return float.MaxValue;
    }

    protected virtual List<N2OUINavigationItem> GetItems() {
        List<N2OUINavigationItem> res = new List<N2OUINavigationItem>();
        BaseScreenController[] screenControllers = uiManager.Camera.GetComponentsInChildren<BaseScreenController>();
        foreach (BaseScreenController screenController in screenControllers) {
            GetItems(screenController.gameObject, res);
        }

        return res;
    }

    /// <summary>
    /// With clear set, output is emptied first. Otherwise items are appended to it.
    /// </summary>
    protected virtual void GetItems(GameObject go, List<N2OUINavigationItem> output, bool clear = false) {
        if (clear) {
            output.Clear();
        }
        BaseScreenController baseScreenController = go.GetComponent<BaseScreenController>();
        // Only a shown screen contributes items. All of its children's items are added.
        if (baseScreenController != null && baseScreenController.IsShown) {
            N2OUINavigationItem[] navigationItems = go.GetComponentsInChildren<N2OUINavigationItem>();
            output.AddRange(navigationItems);
        }
    }
}
