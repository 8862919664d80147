/// <summary>
/// Drift event view whose InitLogic is empty, so it sets up no event-specific widgets.
/// </summary>
public class DriftEventView : BaseGameEventView
{
    protected override void InitLogic(GameEventModel gameEvent)
    {
    }
}
