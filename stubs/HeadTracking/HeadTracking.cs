// Stands in for the head-tracking SDK (HeadTrackingManager, HeadTrackingPoller, HeadTrackingEvent): this machine has no front camera, so no head is ever tracked.
public class HeadTrackingEvent
{
    public float x, y, z;
    public bool isTracking;

    public static HeadTrackingEvent CreateInstance() => new HeadTrackingEvent();
}

public class HeadTrackingPoller
{
    internal bool released;

    /// <summary>Takes one sample into e; false once the poller is released. With no camera the sample tracks nothing.</summary>
    public bool Sample(ref HeadTrackingEvent e)
    {
        if (released || e == null)
            return false;
        e.isTracking = false;
        return true;
    }
}

public class HeadTrackingManager
{
    public static HeadTrackingManager CreateInstance() => new HeadTrackingManager();

    public HeadTrackingPoller CreatePoller() => new HeadTrackingPoller();

    public void ReleasePoller(HeadTrackingPoller poller) => poller.released = true;
}
