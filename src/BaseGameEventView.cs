using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// A panel of the map briefing that shows one kind of event. BriefingView picks the panel for the
/// selected event and fills it through Init.
/// </summary>
public abstract class BaseGameEventView : MonoBehaviour
{
    [SerializeField]
    protected UIButtonN2O raceButton;

    /// <summary>
    /// Fills the panels' [Inject] fields.
    /// </summary>
    protected virtual void Awake()
    {
        DependencyInjector.Inject(this);
    }

    /// <summary>
    /// The race button stays on a completed event, but can't be pressed.
    /// </summary>
    public virtual void Init(GameEventModel gameEvent)
    {
        raceButton.SetEnabled(gameEvent.IsRaceable);
        InitLogic(gameEvent);
    }

    protected abstract void InitLogic(GameEventModel gameEvent);

    /// <summary>
    /// The distance icon is named after the distance, e.g. "Icon-DISTANCE_1_4".
    /// </summary>
    protected void SetDistanceSprite(UISprite sprite, Distance distance)
    {
        sprite.spriteName = "Icon-" + distance;
    }
}
