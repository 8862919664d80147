/*
 * Distance toggle on the event screen. Each frame it marks itself selected when the selected
 * event's distance string matches its own localized distance. A click asks the event list to
 * switch to this distance unless it already matches. Both comparisons lowercase both sides, so
 * only a case-insensitive match counts.
 */
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

public class EventDistanceSelectorNew : MonoBehaviour 
{
    [SerializeField] private GameObject mark;
    [SerializeField] private Distance distance = Distance.DISTANCE_0;

    [Inject]
    private GameEventManager gameEventManager;
    private string localizedDistance = string.Empty;
	
	public bool IsSelected()
	{
		// Both activeSelf and activeInHierarchy are required, so a mark under an inactive parent
		// does not count as selected.
		return mark != null && mark.activeSelf && mark.activeInHierarchy;
	}

    /// <summary>
    /// Injection has to run here, before Update or OnClick read gameEventManager.
    /// </summary>
    private void Awake()
    {
        DependencyInjector.InjectObject(this);
        // The localized, lowercased distance is computed once and reused for every comparison.
        localizedDistance = distance.Localize().ToLower();
    }
	
    private void Update () 
    {
        if (enabled && gameObject.activeSelf && gameObject.activeInHierarchy)
        {
            var currentGameEvent = gameEventManager.GameEventsList.SelectedEvent;

            if (mark != null && currentGameEvent != null)
            {
                mark.SetActive(localizedDistance.Equals(currentGameEvent.DistanceString.ToLower()));
            }
        }
    }

    void OnClick()
	{
        var currentGameEvent = gameEventManager.GameEventsList.SelectedEvent;
        if (localizedDistance.Equals(currentGameEvent.DistanceString.ToLower()))
        {
            // App logic is not allowing request same event distance select twice in a row.
            return;
        }

        gameEventManager.GameEventsList.ChangeSelectedEventDistance(distance);
    }
}
