/*
 * Passes NGUI drag and press events from this collider to the draggable map panel while the
 * collider is enabled. Zero drag deltas are ignored, and releasing the press stops the panel's
 * dragging.
 */
using NGUIExtensions;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class MapPanelDragger : MonoBehaviour
{
    [SerializeField] private BoxCollider boxCollider;
    [SerializeField] private UIPanelDraggable draggablePanel;

    private void OnDrag(Vector2 delta)
    {
        if (!boxCollider.enabled) return;

        if (!delta.IsZero()) draggablePanel.Drag(delta);
    }

    private void OnPress(bool isPressing)
    {
        if (!boxCollider.enabled) return;

        if (!isPressing) draggablePanel.StopDragging();
    }
}
