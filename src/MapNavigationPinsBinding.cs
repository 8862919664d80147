/*
 * Shows edge navigation pins for map event pins that are scrolled outside the panel's clip region.
 * One NavigationPin per event type is created lazily and reused. A collection refresh rebuilds the
 * set of event types, and LateUpdate repositions the pins whenever the draggable panel's shift
 * changes. Off-screen pins are sorted by distance from the visible center, and any pin within 80
 * units of a nearer one is folded into it as a sub-pin. Map positions come from MapPinsBinding.
 */
using System;
using System.Collections.Generic;
using NDataExtensions.StaticBinding;
using EVTELIX.Network.Thrift.Model;
using NGUIExtensions;
using UnityEngine;
using EventType = EVTELIX.Network.Thrift.Model.EventType;

public class MapNavigationPinsBinding :
    QuickGettersMonoBehaviour
{
    EZData.Collection<NDataGameEventPin> collection;

    [SerializeField]
    string collectionPath = string.Empty;

    [SerializeField]
    GameObject navigationPinPrefab;

    [SerializeField]
    MapPinsBinding mapPinsBinding;

    [SerializeField]
    UIPanelDraggable draggablePanel;

    /// <summary>
    /// Shift recorded at the last UpdateNavigationPins; LateUpdate compares against it to skip
    /// frames where nothing moved.
    /// </summary>
    Vector2 prevUpdatedPanelShift = Vector2.zero;

    readonly Dictionary<EventType, NavigationPin> pins = new Dictionary<EventType, NavigationPin>();

    readonly List<NavigationPin> pinsBuffer = new List<NavigationPin>(0);

    /// <summary>
    /// Event types present at the last OnChange. Pins for other types stay hidden even though they
    /// remain in pins.
    /// </summary>
    readonly List<EventType> eventTypesInCollection = new List<EventType>(0);

    Vector4 bounds = Vector4.zero;

    Vector3 boundsCenter = Vector3.zero;

    /// <summary>
    /// Clip region cached once it is non-zero, with z and w swapped: bounds.w holds the region's z
    /// and bounds.z its w. Later clip changes are not picked up.
    /// </summary>
    Vector4 Bounds
    {
        get
        {
            if (bounds.IsZero())
            {
                bounds.Set(Panel.finalClipRegion.x, Panel.finalClipRegion.y, Panel.finalClipRegion.w, Panel.finalClipRegion.z);
            }
            return bounds;
        }
    }

    Vector3 BoundsCenter
    {
        get
        {
            boundsCenter.Set(Bounds.x, Bounds.y, 0);
            return boundsCenter;
        }
    }

    /// <summary>
    /// Inclusive box test: with bounds (0,0,600,800), x must lie in [-400,400] and y in [-300,300].
    /// </summary>
    bool IsInBounds(Vector3 point)
    {
        if (point.x >= Bounds.x - Bounds.w/2)
            if (point.x <= Bounds.x + Bounds.w/2)
                if (point.y >= Bounds.y - Bounds.z/2)
                    if (point.y <= Bounds.y + Bounds.z/2)
                        return true;
        return false;
    }

    void Start()
    {
        // Must share a parent with draggablePanel, otherwise Start throws.
        if (!CachedTransform.parent.Equals(draggablePanel.cachedTransform.parent))
            throw new Exception("MapNavigationPinsBinding.Start : Component must be in the same parent as Draggable Panel");

        if (collection != null)
            OnDestroy();

        // get collection
        collection = gameObject.FindCollection<NDataGameEventPin>(collectionPath);

        if (collection != null)
            collection.OnCollectionRefresh += OnChange;

        // Builds pins for the current collection state immediately.
        OnChange();
    }

    void OnDestroy()
    {
        if (collection != null)
            collection.OnCollectionRefresh -= OnChange;

        collection = null;
    }

    protected void OnChange()
    {
        Clear();

        if(collection == null)
            return;

        for (int i = 0; i < collection.Count; i++)
        {
            var context = collection.GetItem(i);

            var pin = GetPinByEventType(context.EventType);
            pin.gameObject.SetActive(true);
            pin.SetContext(context);

            eventTypesInCollection.Add(context.EventType);
        }

        UpdateNavigationPins();
    }


    void Clear()
    {
        eventTypesInCollection.Clear();

        foreach (var pin in pins)
            pin.Value.gameObject.SetActive(false);

        // Also hides any child that is not tracked in pins.
        foreach (Transform child in CachedTransform)
            child.gameObject.SetActive(false);
    }

    NavigationPin GetPinByEventType(EventType eventType)
    {
        if (!pins.ContainsKey(eventType))
        {
            var instance = navigationPinPrefab.Instantiate(CachedTransform);
            instance.SetActive(false);
            instance.name = "NavigationPin-" + eventType;

            var t = instance.GetComponent<NavigationPin>();
            pins.Add(eventType, t);
        }

        return pins[eventType];
    }

    void LateUpdate()
    {
        if(!draggablePanel.Shift.Equals(prevUpdatedPanelShift))
            UpdateNavigationPins();
    }

    void UpdateNavigationPins()
    {
        pinsBuffer.Clear();
        foreach (var kvpPin in pins)
        {
            var eventType = kvpPin.Key;
            var pin = kvpPin.Value;

            // Only types from the collection are placed. A pin is hidden while its map position is
            // in bounds, and an off-screen pin is shown and buffered for merging.
            if (eventTypesInCollection.Contains(eventType))
            {
                pin.ResetSubPins();

                var go = pin.gameObject;
                var position = mapPinsBinding.GetShiftedPositionByEventType(eventType);
                pin.SetPosition(Bounds, position);

                var inBounds = IsInBounds(position);
                go.SetActive(!inBounds);
                if (!inBounds)
                    pinsBuffer.Add(pin);
            }
        }

        // Sorted nearest to the visible center first, with TEAM_TOURNAMENT always last, so a
        // nearer pin absorbs farther neighbours.
        pinsBuffer.Sort(PinPositionComparison);

        for (var i = 0; i < pinsBuffer.Count - 1; i++)
        {
            var pin1 = pinsBuffer[i];
            for (var j = i + 1; j < pinsBuffer.Count; j++)
            {
                var pin2 = pinsBuffer[j];
                var distance = (pin2.Position - pin1.Position).magnitude;
                // Pins closer than 80 units merge: pin1 gets pin2's ColorIndex as a sub-pin and
                // pin2 is hidden. Removing pin2 and stepping j back keeps the next pin from being
                // skipped.
                if (distance < 80f)
                {
                    pin1.AddSubPin(pin2.ColorIndex);
                    pin2.gameObject.SetActive(false);

                    pinsBuffer.RemoveAt(j);
                    j = j - 1;
                }
            }
        }

        // Records the shift so LateUpdate can skip until the panel moves again.
        prevUpdatedPanelShift.Set(draggablePanel.Shift.x, draggablePanel.Shift.y);
    }

    int PinPositionComparison(NavigationPin pin1, NavigationPin pin2)
    {
        // TEAM_TOURNAMENT sorts after every other type, so it can only be merged into another pin
        // and never absorbs one.
        if (pin1.EventType == EventType.TEAM_TOURNAMENT)
            return 1;

        if (pin2.EventType == EventType.TEAM_TOURNAMENT)
            return -1;

        var pos1 = mapPinsBinding.GetShiftedPositionByEventType(pin1.EventType);
        var distance1 = (pos1 - BoundsCenter).magnitude;

        var pos2 = mapPinsBinding.GetShiftedPositionByEventType(pin2.EventType);
        var distance2 = (pos2 - BoundsCenter).magnitude;

        return distance1.CompareTo(distance2);
    }
}
