/*
 * Keeps a distance marker in step with the distance of the selected game event, and on click
 * switches the rating ladder to this selector's distance. Awake localizes and lowercases the
 * serialized distance once. Update then compares it each frame with the selected item's lowercased
 * DistanceString and shows the mark only on a match. The NDataGameEvents context is fetched lazily
 * and cached.
 */
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class RatingLadderDistanceSelector : MonoBehaviour
{

    [SerializeField]
    private GameObject mark;

    [SerializeField]
    private Distance distance = Distance.DISTANCE_0;
    private string localizedDistance = string.Empty;


    private NDataGameEvents contextGameEvents;
    /// <summary>
    /// The getter refetches from N2ORootContext whenever the cache is null, including after Update
    /// clears it.
    /// </summary>
    private NDataGameEvents ContextGameEvents
    {
        get
        {
            if (contextGameEvents == null)
            {
                contextGameEvents = N2ORootContext.GetContext<NDataGameEvents>();
            }
            return contextGameEvents;
        }
    }

    #region Mono

    private void Awake()
    {
        localizedDistance = distance.Localize().ToLower();
    }
    private void Update()
    {
        if (enabled && gameObject.activeSelf && gameObject.activeInHierarchy)
        {

            if (mark != null)
            {
                if (ContextGameEvents != null && ContextGameEvents.List.SelectedItem != null)
                {
                    mark.SetActive(localizedDistance.Equals(ContextGameEvents.List.SelectedItem.DistanceString.ToLower()));
                }
            }

        }
        else
        {
            // The cache is dropped while the object is inactive, so the context is looked up again
            // once it becomes active.
            contextGameEvents = null;
        }

    }

    #endregion Mono

    #region Unity3d events

    /// <summary>
    /// A click on the distance that is already selected does nothing; any other distance is passed
    /// to ChangeRatingLadderDistance.
    /// </summary>
    void OnClick()
    {
        if (localizedDistance.Equals(ContextGameEvents.List.SelectedItem.DistanceString.ToLower()))
            return;

        ContextGameEvents.ChangeRatingLadderDistance(distance);
    }

    #endregion
} // end of class RatingLadderDistanceSelector
