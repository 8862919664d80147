using UnityEngine;

/// <summary>
/// One car in the car-selection list, under the header of its group.
/// </summary>
public class CarSelectTile : MonoBehaviour
{
	/// <summary>
	/// How well a car meets the restrictions of the event the list is filtered for.
	/// </summary>
	public enum CAR_SUITABILITY
	{
		SUITABLE,
		PART_SUITABLE,
		NOT_SUITABLE
	}
}
