/*
 * Plain data for one map pin: event type, lock state, icon, icon color index and background.
 */
using EVTELIX.Network.Thrift.Model;

public class GameEventPinModel
{
    public EventType EventType;
    public bool Locked;
    public bool Selected;
    public string EventName;
    public string EventIcon;
    /// <summary>
    /// Index into the colors list of MapNavigationPinView. Out-of-range values leave the widget
    /// color unchanged.
    /// </summary>
    public int EventIconColor;
    public string LockMessage;
    public string BackgroundSprite;
}
