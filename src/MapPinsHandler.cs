/*
 * Maps each supported event type to a scene transform marking where its map pin sits.
 * AddPinForEventType creates a hidden pin at that marker. GetShiftedPositionByEventType returns
 * the marker's local position, which MapNavigationPinsHandler uses to decide whether an event is
 * in view and to sort its navigation pins.
 */
using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using EventType = EVTELIX.Network.Thrift.Model.EventType;

public class MapPinsHandler : MonoBehaviour
{
    public Transform LookNavigationButton;
    public Transform LookDriftButton;
    public Transform LookClanTournamentButton;
    public Transform LookRaceTournamentButton;
    public Transform LookTikTakGameButton;
    public Transform LookAirFilterGameButton;
    public Transform LookTeamTournamentButton;
    public MapPin pinPrefab;
    public Transform PinSmallRoot;

    /// <summary>
    /// Returns the marker transform, not the created pin. Event types without a marker return null
    /// and create no pin.
    /// </summary>
    public Transform AddPinForEventType(EventType eventType)
    {
        Transform tr = null;
        if (eventType == EventType.NAVIGATION)
            tr = LookNavigationButton;
        else if (eventType == EventType.DRIFT)
            tr = LookDriftButton;
        else if (eventType == EventType.CLAN_TOURNAMENT)
            tr = LookClanTournamentButton;
        else if (eventType == EventType.TIC_TAC_GAME)
            tr = LookTikTakGameButton;
        else if (eventType == EventType.RACE_TOURNAMENT)
            tr = LookRaceTournamentButton;
        else if (eventType == EventType.AIR_FILTER_GAME)
            tr = LookAirFilterGameButton;
        else if (eventType == EventType.TEAM_TOURNAMENT)
            tr = LookTeamTournamentButton;
        else
            return null;

        var pin = (MapPin)Instantiate(pinPrefab);
        pin.Hide();

        // Assigning transform.parent keeps the world scale, so the local scale is reset to one
        // under PinSmallRoot before the pin is moved onto the marker's world position.
        pin.transform.parent = PinSmallRoot;
        pin.transform.localScale = Vector3.one;

        pin.transform.position = tr.position;

        return tr;
    }

    public Vector3 GetShiftedPositionByEventType(EventType eventType)
    {
        switch (eventType)
        {
            case EventType.NAVIGATION:
                return LookNavigationButton.localPosition;
            case EventType.DRIFT:
                return LookDriftButton.localPosition;
            case EventType.CLAN_TOURNAMENT:
                return LookClanTournamentButton.localPosition;
            case EventType.TIC_TAC_GAME:
                return LookTikTakGameButton.localPosition;
            case EventType.RACE_TOURNAMENT:
                return LookRaceTournamentButton.localPosition;
            case EventType.AIR_FILTER_GAME:
                return LookAirFilterGameButton.localPosition;
            case EventType.TEAM_TOURNAMENT:
                return LookTeamTournamentButton.localPosition;
            // Unlisted event types fall back to the navigation marker's position.
            default:
                return LookNavigationButton.localPosition;
        }
    }
}
