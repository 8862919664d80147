/*
 * Scrolls the draggable map panel so that the pivot of a chosen event's pin lands on a fixed
 * centering pivot. Start checks the expected hierarchy and throws if it is wrong. CenterMapOnPin
 * turns off drag momentum and sets Centering while a tween moves the panel. The tween's callback,
 * StopCentering, restores momentum and clears the flag.
 */
using EVTELIX.Network.Thrift.Model;
using NGUIExtensions;
using NGUIExtensions.Tweens;
using UnityEngine;
using System;
using EventType = EVTELIX.Network.Thrift.Model.EventType;

[RequireComponent(typeof(UIPanelDraggable))]
public class MapCentererNew : MonoBehaviour
{
    [SerializeField] private Transform centeringPivot;
    [SerializeField] private Transform pinsPivotsParent;

    public bool Centering { get; private set; }

    private UIPanelDraggable draggablePanel;
	
    private void Start()
    {
        // The centering pivot must be a sibling of this object and the pins pivots parent must be
        // its child, so that their local positions share one space.
        if (!centeringPivot.parent.Equals(transform.parent))
            throw new System.Exception("MapCenterer.Update : Centering Pivot is not a child of the same GameObject as like MapCenterer");
        if(!pinsPivotsParent.parent.Equals(transform))
            throw new Exception("MapCenterer.Update : Pins Pivots Parent is not a child of the MapCenterer");
    }

    public void CenterMapOnPin(EventType eventType)
    {
        if (this.IsNull()) return;

        if (this.draggablePanel == null)
            this.draggablePanel = GetComponent<UIPanelDraggable>();

        Centering = true;
        
        draggablePanel.MomentumEnabled = false;
        
        // Pin pivots are looked up by child name, which must equal the event type's ToString.
        Transform pivot = pinsPivotsParent.FindChild(eventType.ToString());
        if (pivot == null)
        {
            Debug.LogWarning("No pivot for Event!!!: " + eventType);
            return;
        }
        Vector3 pivotPosition = pivot.localPosition;
        // For example, centering pivot (0,0) and pin pivot (300,-100) give a shift of (-300,100),
        // tweened over 0.33 seconds.
        Vector3 shift = centeringPivot.localPosition - pivotPosition;
        TweenDraggablePanelPosition.Begin(draggablePanel, 0.33f, shift, StopCentering, true);
    }

    private void StopCentering()
    {
        draggablePanel.MomentumEnabled = true;
        Centering = false;
    }

    public void CenterizeForTests(EventType eventType)
    {
        CenterMapOnPin(eventType);
    }
}
