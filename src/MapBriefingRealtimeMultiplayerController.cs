/*
 * Realtime multiplayer briefing: colours the sprite of the event's selected distance green, shows
 * only the offered distances, and shows racers online, rewards and a countdown to
 * NextDistanceTime. When server time reaches that time, Update has GameEventManager prepare the
 * selected event once and records the time in preparedDistanceTime.
 */
using UnityEngine;
using EVTELIX.Network.Thrift.Model;
using NguiLayouts;

public class MapBriefingRealtimeMultiplayerController : AbstractMapBriefingController
{
    [Inject]
    private GameEventManager gameEventManager;

    // MONOBEHAVIOUR FIELDS
    [SerializeField]
    private RewardsView rewardsView;

    [SerializeField]
    private UISprite distance_1;

    [SerializeField]
    private UISprite distance_1_2;

    [SerializeField]
    private UISprite distance_1_4;

    [SerializeField]
    private UISprite distance_1_8;

    [SerializeField]
    private NguiLayout distancesLayout;

    [SerializeField]
    private UILabel nextDistance;

    [SerializeField]
    private NguiLayout nextDistanceLayout;

    [SerializeField]
    private UILabel racersOnline;

    /// <summary>
    /// Target whole server second, or -1 when no countdown is armed.
    /// </summary>
    private int nextDistanceTime;

    private int preparedDistanceTime;

    protected override void InitBriefing(GameEventModel gameEventModel)
    {
        // Throws InvalidCastException if the model is not a GameSimpleRTMEventModel.
        GameSimpleRTMEventModel data = (GameSimpleRTMEventModel)(object)gameEventModel;

        distance_1.color = (data.Distance == 0) ? Color.green : Color.white;
        distance_1_2.color = (data.Distance == Distance.DISTANCE_1_2) ? Color.green : Color.white;
        distance_1_4.color = (data.Distance == Distance.DISTANCE_1_4) ? Color.green : Color.white;
        distance_1_8.color = (data.Distance == Distance.DISTANCE_1_8) ? Color.green : Color.white;

        distance_1.gameObject.SetActive(data.Distances.Contains(Distance.DISTANCE_1));
        distance_1_2.gameObject.SetActive(data.Distances.Contains(Distance.DISTANCE_1_2));
        distance_1_4.gameObject.SetActive(data.Distances.Contains(Distance.DISTANCE_1_4));
        distance_1_8.gameObject.SetActive(data.Distances.Contains(Distance.DISTANCE_1_8));
        // Reruns the layout after the sprites' active states change.
        distancesLayout.ForceExecute();

        // A time already prepared for is not armed again when the prepared event refreshes the briefing.
        nextDistanceTime = data.NextDistanceTime != preparedDistanceTime ? data.NextDistanceTime : -1;
        racersOnline.text = data.RacersOnline.ToString();

        rewardsView.ApplyAwards(data.AwardsData);
    }

    /// <summary>
    /// Overrides Update without calling base.Update. Example: with target 1000 and server time 990
    /// the countdown shows, and at 1000 the event is prepared and -1 stops further updates. A later
    /// InitBriefing with 1000 stays disarmed, while one with 1120 arms the countdown again.
    /// </summary>
    protected override void Update()
    {
        if (nextDistanceTime < 0)
        {
            return;
        }
        // Compared against whole server seconds; -1 stops further preparing.
        if (settings.CurrentServerTimeInt >= nextDistanceTime)
        {
            gameEventManager.PrepareSelectedEvent();
            preparedDistanceTime = nextDistanceTime;
            nextDistanceTime = -1;
            return;
        }
        // The countdown label is refreshed every frame and its layout is rerun.
        nextDistance.text = DateUtils.GetTimeLeftMS(nextDistanceTime, settings.CurrentServerTimeInt);
        nextDistanceLayout.ForceExecute();
    }
}
