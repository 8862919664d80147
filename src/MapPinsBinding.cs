/*
 * Places one map pin per event type from the bound collection, toggling the pins on or off as the
 * collection refreshes. Each pin is created once from pinPrefab at the local position of the pivot
 * named after its event type. Other components query these positions, and the panel's current
 * shift is added to give where a pivot sits after scrolling.
 */
using System.Collections.Generic;
using EVTELIX.Network.Thrift.Model;
using NGUIExtensions;
using UnityEngine;
using EventType = EVTELIX.Network.Thrift.Model.EventType;

public class MapPinsBinding :
    NguiBindingExtended
{
    EZData.Collection<NDataGameEventPin> collection;

    [SerializeField]
    Transform pivotsParent;

    [SerializeField]
    GameObject pinPrefab;

    UIPanelDraggable draggablePanel;
    /// <summary>
    /// Found on first use by searching the parents, and required by GetShiftedPositionByEventType.
    /// </summary>
    UIPanelDraggable DraggablePanel
    {
        get
        {
            if(draggablePanel == null)
                draggablePanel = gameObject.GetFirstParentByType<UIPanelDraggable>(false);
            return draggablePanel;
        }
    }

    /// <summary>
    /// Pivot position for each event type, looked up once; a missing pivot caches Vector3.zero.
    /// </summary>
    readonly Dictionary<EventType, Vector3> pivotsCache = new Dictionary<EventType, Vector3>();

    readonly Dictionary<EventType, NguiItemDataContextWithGetter> pins = new Dictionary<EventType, NguiItemDataContextWithGetter>();

    protected override void Bind()
    {
        // get collection binding
        collection = FindCollection(GetPath()) as EZData.Collection<NDataGameEventPin>;

        if (collection != null)
            collection.OnCollectionRefresh += OnChange;
    }

    protected override void Unbind()
    {
        if (collection != null)
            collection.OnCollectionRefresh -= OnChange;

        collection = null;
    }

    /// <summary>
    /// Hides all pins, then reactivates and rebinds only the types in the collection. Pins are
    /// never destroyed.
    /// </summary>
    protected override void OnChange()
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
        }
    }

    void Clear()
    {
        foreach (var pin in pins)
            pin.Value.gameObject.SetActive(false);

        foreach (Transform child in CachedTransform)
            child.gameObject.SetActive(false);
    }

    NguiItemDataContextWithGetter GetPinByEventType(EventType eventType)
    {
        if (!pins.ContainsKey(eventType))
        {
            var instance = (GameObject)Instantiate(pinPrefab);
            instance.SetActive(false);
            instance.name = "Pin-" + eventType;

            var t = instance.transform;
            t.ResetTransform(CachedTransform);
            // Position is set only at creation, so later pivot moves are not reflected.
            t.localPosition = GetPositionByEventType(eventType);

            var nguiItemContext = instance.GetComponent<NguiItemDataContextWithGetter>();
            // Ensures every pin has a data context for SetContext.
            if (nguiItemContext == null)
                nguiItemContext = instance.AddComponent<NguiItemDataContextWithGetter>();

            pins.Add(eventType, nguiItemContext);
        }

        return pins[eventType];
    }

    /// <summary>
    /// Returns a Vector2, so the pivot's z is dropped.
    /// </summary>
    public Vector2 GetPositionByEventType(EventType eventType)
    {
        if (!pivotsCache.ContainsKey(eventType))
        {
            var pivot = pivotsParent.FindChild(eventType.ToString());
            pivotsCache.Add(eventType, pivot != null ? pivot.localPosition : Vector3.zero);
        }

        return pivotsCache[eventType];
    }

    /// <summary>
    /// Map position plus the panel's scroll shift, which MapNavigationPinsBinding tests against its
    /// clip bounds.
    /// </summary>
    public Vector3 GetShiftedPositionByEventType(EventType eventType)
    {
        return GetPositionByEventType(eventType) + DraggablePanel.Shift;
    }

}
