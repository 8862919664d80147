/// <summary>
/// Holds one notification's title, text and delay in seconds from now; ToString formats all three
/// for console logging.
/// </summary>
public class LocalNotificationParams
{
    public string Title;
    public string Text;
    public int DelayInSeconds;

    public LocalNotificationParams(int delayInSeconds, string title, string text)
    {
        DelayInSeconds = delayInSeconds;
        Title = title;
        Text = text;
    }

    public override string ToString()
    {
        return string.Format("[LocalNotificationParams {0} - {1}. Delay {2}]", Title, Text, DelayInSeconds);
    }
}
