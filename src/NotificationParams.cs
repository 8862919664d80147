/// <summary>
/// A plain data holder for a notification. The constructor copies its five arguments into public
/// fields unchanged: a delay in seconds, three text fields and a vibration flag.
/// </summary>
public class NotificationParams
{
  public bool _vibration;
  public string _tickerText;
  public string _contentTitle;
  public string _contentText;
  public int _delayInSeconds;

  public  NotificationParams(int delayInSeconds, string tickerText, string contentTitle, string contentText, bool vibration)
  {
        _delayInSeconds = delayInSeconds;
        _tickerText = tickerText;
        _contentTitle = contentTitle;
        _contentText = contentText;
        _vibration = vibration;
  }
}
