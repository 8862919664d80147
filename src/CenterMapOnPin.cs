/*
 * Scrolls the enclosing UIScrollView so this object's position moves to the center of
 * centerByPanel. Enabling the component runs TryCenter, which starts a TweenPanel on the scroll
 * view's panel. The component stays enabled until the tween finishes, the user starts dragging, or
 * Disable is called. Each of these ends in OnFinished, which stops the tween, disables the
 * component and raises OnCentered.
 */
using UnityEngine;
using System;

public class CenterMapOnPin : MonoBehaviour {

    [SerializeField] UIPanel centerByPanel;
    public event Action OnCentered;

    UIScrollView scrollView;
    TweenPanel tweenPanel;

    public void Enable()   {
        if (!this.IsNull()) enabled = true;
    }

    /// <summary>
    /// Goes through OnFinished, so listeners still receive OnCentered when centering is cancelled
    /// from outside.
    /// </summary>
    public void Disable()   {
        OnFinished();
    }

    private void OnFinished()   {
        StopTween();
        if (!this.IsNull()) {
            enabled = false;
            if (OnCentered != null) { OnCentered(); }
        }
    }

    UIScrollView ScrollView {
        get {
            if (scrollView == null) { scrollView = gameObject.GetFirstParentByType<UIScrollView>(); }
            return scrollView;
        }
    }

    void Update () {
        if (ScrollView != null) {
            // A drag by the user ends centering at once, so the tween does not fight the drag.
            if (scrollView.isDragging) {
                OnFinished();
            } else if (tweenPanel == null) {
                TryCenter();
            }
        }
    }

    void OnEnable () {
        TryCenter();
     }

    void TryCenter()
    {
        //search scroll view of this object
        if (ScrollView != null && centerByPanel != null)
        {
            TweenPanel tween = ScrollView.GetComponent<TweenPanel>();
            // Turns off any tween already running on the scroll view so it cannot pull against the
            // new one.
            if (tween != null) tween.enabled = false;

            Transform parent = scrollView.panel.transform;

            Vector3[] corners = centerByPanel.worldCorners;
            // In NGUI's corner order, index 0 is bottom-left and index 2 is top-right, so their
            // mean is the panel's center in world space.
            Vector3 targetWorldPos = (corners[2] + corners[0]) * 0.5f;

            Vector3 objWorldPos = transform.GetWorldPosition();
            Vector3 targetLocalPos = parent.InverseTransformPoint(objWorldPos);
            Vector3 pickedLocalPos = parent.InverseTransformPoint(targetWorldPos);
            // Example: the object is at local (300, 100) and the center is at (0, 0) in a scroll
            // view that moves only horizontally. The offset becomes (300, 0), and the panel is
            // tweened from (0, 0) to (-300, 0).
            Vector3 dragOffset = targetLocalPos-pickedLocalPos;

            if (!scrollView.canMoveHorizontally) dragOffset.x = 0;
            if (!scrollView.canMoveVertically) dragOffset.y = 0;
            dragOffset.z = 0;

            StartTween(parent.localPosition - dragOffset);
        }
    }

    private void StartTween(Vector3 pos)
    {
        tweenPanel = TweenPanel.Begin(ScrollView.panel.cachedGameObject,pos, 8f, 5f);

        // When the tween completes, it calls OnFinished, which disables this component and fires
        // OnCentered.
        tweenPanel.OnFinished = OnFinished ;
    }

    private void StopTween()
    {
        if (tweenPanel != null)
        {
            // The callback is cleared before the tween is disabled, so the old tween cannot call
            // OnFinished again.
            tweenPanel.OnFinished = null;
            tweenPanel.enabled = false;
            tweenPanel = null;
        }
    }


}
