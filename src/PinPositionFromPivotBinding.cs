/*
 * Moves this transform to the local position of the pivot child whose name matches the bound
 * EventType value.
 */
using EVTELIX.Network.Thrift.Model;

using UnityEngine;

using EventType = EVTELIX.Network.Thrift.Model.EventType;


public class PinPositionFromPivotBinding : NguiBindingExtended
{
	[SerializeField]
	private Transform pivotsParent;

	protected override void Bind()
	{
        var eventTypeProperty = FindProperty<EventType>(GetPath());
        // If the path resolves to no property, the position stays unchanged.
        if (eventTypeProperty != null)
        {
            var eventType = eventTypeProperty.GetValue();
            var pivot = pivotsParent.FindChild(eventType.ToString());
            // A missing pivot child puts the transform at the local origin.
            CachedTransform.localPosition = pivot != null ? pivot.localPosition : Vector3.zero;
        }
	}
}
