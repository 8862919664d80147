/*
 * Maintains edge-of-screen navigation pins for unlocked map events that are outside the visible
 * panel. Init receives the event pins and creates or reuses one pooled MapNavigationPinView per
 * event type. UpdateNavigationPins runs again in LateUpdate whenever the draggable panel's shift
 * changes. Each update places every off-view pin on the panel edge, sorts them by distance of the
 * event from the view center, and merges pins that land close together into sub-pins.
 * IsNavigationPinAvailable reports which event types were off view at the last update.
 */
using EVTELIX.Network.Thrift.Model;
using NGUIExtensions;
using UnityEngine;
using System.Collections.Generic;
using System;
using EventType = EVTELIX.Network.Thrift.Model.EventType;

public class MapNavigationPinsHandler : MonoBehaviour
{
	[SerializeField] private MapNavigationPinView navigationPinPrefab;
	[SerializeField] private MapPinsHandler mapPinsHandler;
	[SerializeField] private UIPanelDraggable draggablePanel;
	[SerializeField] private UIPanel panel;

    /// <summary>
    /// Starts at float.MaxValue so the first LateUpdate sees a changed shift and runs an update.
    /// </summary>
    private Vector2 prevUpdatedPanelShift = new Vector2(float.MaxValue, float.MaxValue);
    /// <summary>
    /// Pool of pins by event type. Entries are never removed, only hidden, and are reused across
    /// Init calls.
    /// </summary>
    private readonly Dictionary<EventType, MapNavigationPinView> pins = new Dictionary<EventType, MapNavigationPinView>();
	private readonly List<MapNavigationPinView> pinsBuffer = new List<MapNavigationPinView>(0);
    /// <summary>
    /// Event types of the unlocked pins from the last Init. Only these are placed in an update.
    /// </summary>
    private readonly List<EventType> eventTypesInCollection = new List<EventType>(0);

    private readonly List<EventType> eventTypesInCollectionAndNotInBounds = new List<EventType>(0);

	private Vector4 bounds = Vector4.zero;
	/// <summary>
	/// Clip region (center x, center y) followed by the clip height in z and the width in w, to
	/// match MapNavigationPinView.SetPosition. It is read from the panel only while IsZero reports
	/// it unset, so the cached value stays after the first non-zero read.
	/// </summary>
	private Vector4 Bounds
	{
		get
		{
			if (bounds.IsZero())
			{
				bounds.Set(panel.finalClipRegion.x, panel.finalClipRegion.y, panel.finalClipRegion.w, panel.finalClipRegion.z);
			}
			return bounds;

		}
	}

	private Vector3 boundsCenter = Vector3.zero;
	private Vector3 BoundsCenter
	{
		get
		{
			boundsCenter.Set(Bounds.x, Bounds.y, 0);
			return boundsCenter;
		}
	}

    /// <summary>
    /// Dividing by 1.8 instead of 2 widens the test area a little past the visible region. For
    /// example, a width of 1000 accepts x within about 555.6 of the center, so a pin just past the
    /// edge still counts as in view.
    /// </summary>
    private bool IsInBounds(Vector3 point)
    {
        if (point.x >= Bounds.x - Bounds.w / 1.8f)
            if (point.x <= Bounds.x + Bounds.w / 1.8f)
                if (point.y >= Bounds.y - Bounds.z / 1.8f)
                    if (point.y <= Bounds.y + Bounds.z / 1.8f)
                        return true;
        return false;
    }

	public void Init(List<GameEventPinModel> collection)
	{
		// Every pooled pin and every child is hidden first, so pins from a previous collection
		// never stay visible.
		Clear();

	    if (collection == null) return;

		for (var i = 0; i < collection.Count; i++)
		{
		    var pin = collection[i];
			
			// Locked events never get a navigation pin.
			if (pin.Locked) continue;
			
			var pinView = GetPinByEventType(pin.EventType);
		    pinView.gameObject.SetActive(false);
            pinView.Init(pin);
            eventTypesInCollection.Add(pin.EventType);
		}

		UpdateNavigationPins();
	}

	private void Start()
	{
		// Refreshes the anchors so finalClipRegion reflects the laid-out panel before Bounds first
		// reads it.
		panel.ResetAnchors();
		panel.UpdateAnchors();

		// Pins are placed in the same local space as the panel's clip region, so this object must
		// share the draggable panel's parent. A mismatched hierarchy throws.
		if (!transform.parent.Equals(draggablePanel.transform.parent))
			throw new Exception("MapNavigationPinsBinding.Start : Component must be in the same parent as Draggable Panel");
	}

	private void Clear()
	{
	    eventTypesInCollection.Clear();

        foreach (var p in pins)
        {
            p.Value.gameObject.SetActive(false);
        }

        foreach (Transform child in transform)
        {
            child.gameObject.SetActive(false);
        }
	}

	private MapNavigationPinView GetPinByEventType(EventType eventType)
	{
	    if (!pins.ContainsKey(eventType))
	    {
            var pin = ObjectExtensions.Instantiate(navigationPinPrefab, transform);
	        pin.gameObject.SetActive(false);
	        pin.name = "NavigationPin-" + eventType;
            pins.Add(eventType, pin);
	    }

		return pins[eventType];
	}

	private void LateUpdate()
	{
		if (!draggablePanel.Shift.Equals(prevUpdatedPanelShift))
		{
			UpdateNavigationPins();
		}
	}

	private void UpdateNavigationPins()
	{
		pinsBuffer.Clear();
       eventTypesInCollectionAndNotInBounds.Clear();

	    foreach (var pin in pins)
        {
            var eventType = pin.Key;
            var pinView = pin.Value;

            if (eventTypesInCollection.Contains(eventType))
            {
                pinView.ResetSubPins();

                var pinGameObject = pinView.gameObject;
                var pinPosition = mapPinsHandler.GetShiftedPositionByEventType(eventType);
                pinView.SetPosition(Bounds, pinPosition);

                // The pin's object is active only when its event is out of view. Every out-of-view
                // type is recorded here before merging, so merged pins still count as available.
                var bounds = IsInBounds(pinPosition);
                if ( ! bounds)
                    eventTypesInCollectionAndNotInBounds.Add(eventType);

                pinGameObject.SetActive(!bounds);
                if (!bounds)
                {
                    pinsBuffer.Add(pinView);
                }
            }
        }
		
		// After sorting, the pin nearest the view center comes first and absorbs the farther pins
		// near it. TEAM_TOURNAMENT is always ordered last.
		pinsBuffer.Sort(PinPositionComparison);

		// Greedy merge: any later pin whose edge position is within PinMergingDistance of pin1
		// becomes a colored sub-pin of pin1 and is hidden. j is decremented after RemoveAt so the
		// next pin is not skipped. For example, pins 50 units apart merge, while pins 100 apart do
		// not.
		for (var i = 0; i < pinsBuffer.Count - 1; i++)
		{
			var pin1 = pinsBuffer[i];
			for(var j = i + 1; j < pinsBuffer.Count; j++)
			{
				var pin2 = pinsBuffer[j];
				var distance = (pin2.Position - pin1.Position).magnitude;
				if (distance < MapNavigationPinsDistanceConstants.PinMergingDistance)
				{
					pin1.AddSubPin(pin2.ColorIndex);
					pin2.gameObject.SetActive(false);
					pinsBuffer.RemoveAt(j);
					j--;
				}
			}
		}

		// The recorded shift lets LateUpdate skip frames where the panel has not moved.
		prevUpdatedPanelShift.Set(draggablePanel.Shift.x, draggablePanel.Shift.y);
	}

	/// <summary>
	/// Distances are measured between the events' positions on the map and the view center, not
	/// between the edge positions of the pins.
	/// </summary>
	private int PinPositionComparison(MapNavigationPinView pin1, MapNavigationPinView pin2)
	{
		if (pin1.EventType == EventType.TEAM_TOURNAMENT)
			return 1;

		if (pin2.EventType == EventType.TEAM_TOURNAMENT)
			return -1;

		var p1 = mapPinsHandler.GetShiftedPositionByEventType(pin1.EventType);
		var v1 = (p1 - BoundsCenter).magnitude;

		var p2 = mapPinsHandler.GetShiftedPositionByEventType(pin2.EventType);
		var v2 = (p2 - BoundsCenter).magnitude;

		return v1.CompareTo(v2);
	}

    /// <summary>
    /// True only for event types that were in the collection and out of view at the last update,
    /// including pins merged into another.
    /// </summary>
    public bool IsNavigationPinAvailable(EventType eventType)
    {
        return eventTypesInCollectionAndNotInBounds.Contains(eventType);
    }
}

public static class MapNavigationPinsDistanceConstants
{
	public const float PinMergingDistance = 80f;
}
