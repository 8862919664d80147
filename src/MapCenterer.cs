/*
 * Scrolls the parent draggable panel with a tween so that the map pin for an event type lands on a
 * fixed centering pivot. A nullable EventType property triggers it, and only a non-null value
 * starts the tween. When the tween completes, null is written back, momentum is re-enabled and
 * Centering is cleared.
 */
using System;
using NDataExtensions.StaticBinding;
using EVTELIX.Network.Thrift.Model;
using NGUIExtensions;
using UnityEngine;
using EventType = EVTELIX.Network.Thrift.Model.EventType;

[RequireComponent(typeof(UIPanelDraggable))]
public class MapCenterer :
    QuickGettersMonoBehaviour
{
    [Inject]
    EVTELIX.Settings settings;

    EZData.Property<EventType?> property;

    [SerializeField]
    Transform centeringPivot;

    [SerializeField]
    Transform pinsPivotsParent;

    [SerializeField]
    string centeringPropertyPath = string.Empty;

    public bool Centering { get; private set; }

    void Start()
    {
        // centeringPivot must be a sibling of this object and pinsPivotsParent its child, or Start
        // throws.
        if (!centeringPivot.parent .Equals(this.CachedTransform.parent))
        {
            throw new Exception("MapCenterer.Update : Centering Pivot is not a child of the same GameObject as like MapCenterer");
        }

        if (!pinsPivotsParent.parent.Equals(CachedTransform))
        {
            throw new Exception("MapCenterer.Update : Pins Pivots Parent is not a child of the MapCenterer");
        }

        DependencyInjector.Inject(this);

        // Drops an earlier subscription before subscribing again.
        if (property != null)
            OnDestroy();

        property = gameObject.FindPropertyAndSetOnChange<EventType?>(centeringPropertyPath, OnCenteringPropertyChange);
        // Applies a value that was already set before Start.
        OnCenteringPropertyChange();
    }

    void OnDestroy()
    {
        if (property != null)
            property.OnChange -= OnCenteringPropertyChange;
        property = null;
    }

    void OnCenteringPropertyChange()
    {
        var eventType = property.GetValue();
        if (eventType != null)
            CenterMapOnPin((EventType)eventType);
    }

    void CenterMapOnPin(EventType eventType)
    {
        Centering = true;
        
        DraggablePanel.DisableMomentum();

        var targetPos = pinsPivotsParent.FindChild(eventType.ToString()).localPosition;
        // Offset that moves the pin onto the pivot: a pivot at (100,50) and a pin at (300,-20)
        // give (-200,70). The pin is the child named exactly eventType.ToString().
        var shift = centeringPivot.localPosition - targetPos;

        NGUIExtensions.Tweens.TweenDraggablePanelPosition.Begin(DraggablePanel, 0.33f, shift, StopCentering, true);
    }

    void StopCentering()
    {
        // Clears the request; OnCenteringPropertyChange ignores a null value.
        if (property != null)
            property.SetValue(null, true);

        DraggablePanel.EnableMomentum();
        
        Centering = false;
    }

    public void CenterizeForTests(EventType eventType)
    {
        CenterMapOnPin(eventType);
    }
}
