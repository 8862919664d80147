/*
 * Shows a mark when this selector's distance matches the distance of the selected game event, and
 * on click asks the shared game-events context to switch to its own distance. The localized
 * distance name is built once in Awake and compared each frame in lowercase. The context is
 * fetched lazily and dropped while the component is inactive.
 */
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class EventDistanceSelector : MonoBehaviour
{
	[SerializeField]
	private GameObject mark;
	[SerializeField]
	private Distance distance = Distance.DISTANCE_0;

	private string localizedDistance = string.Empty;

	private NDataGameEvents contextGameEvents;

	public bool IsSelected()
	{
		return mark != null && mark.activeSelf && mark.activeInHierarchy;
	}

	private NDataGameEvents ContextGameEvents 
	{
		get 
		{
			if (contextGameEvents == null)
				contextGameEvents = N2ORootContext.GetContext<NDataGameEvents>();
			return contextGameEvents;
		}
	}
	
#region MonoBehaviour

	protected void Awake()
	{
		localizedDistance = distance.Localize().ToLower();
	}

	protected void Update()
	{
		if (enabled && gameObject.activeSelf && gameObject.activeInHierarchy)
		{
			if (mark != null && ContextGameEvents != null && ContextGameEvents.List.SelectedItem != null)
			{
				mark.SetActive(localizedDistance.Equals(ContextGameEvents.List.SelectedItem.DistanceString.ToLower()));
			}
		}
		else
		{
			// Clearing the cache makes the property look the context up again on the next active
			// frame.
			contextGameEvents = null;
		}
	}

	protected void OnClick()
	{
		if (localizedDistance.Equals(ContextGameEvents.List.SelectedItem.DistanceString)) return;

		ContextGameEvents.ChangeSelectedEventDistance(distance);
	}

#endregion



}
