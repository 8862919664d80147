/*
 * Fills a photo-finish card's labels and sprites from one race result in a single Setup call. Each
 * widget is written straight from its argument. The record flags turn the time and speed labels
 * green, and the win and record flags choose a prefix for the event caption. The map icon name
 * comes from VMMapPanel, based on the event type.
 */
using UnityEngine;
using Model = EVTELIX.Network.Thrift.Model;

public class VMPhotofinish : MonoBehaviour
{
    [SerializeField] private UILabel carModelLabel;
    [SerializeField] private UILabel carPointsLabel;
    [SerializeField] private UILabel distanceLabel;
    [SerializeField] private UILabel timeLabel;
    [SerializeField] private UILabel speedLabel;
    [SerializeField] private UILabel rtLabel;
    [SerializeField] private UILabel gameEventLabel;
    [SerializeField] private UITexture carModelSprite;
    [SerializeField] private UISprite gameEventSprite;
    [SerializeField] private UISprite boostersSprite;

    [Inject] private CarAssetManager carAssetManager;

    public Camera shareCamera;

    public void Setup(string carModel, Texture2D carBrand, int carPoints,
                      Model.Distance distance, float time, float speed, float rt,
                      Model.EventType gameEvent, bool timeRecord, bool speedRecord, bool hasBoosters, bool win,
                      string eventName)
    {
        boostersSprite.enabled = hasBoosters;
        carModelLabel.text = carModel;
        carModelSprite.mainTexture = carBrand;
        carPointsLabel.text = carPoints.ToString();
        distanceLabel.text = distance.ToString().Localize();
        timeLabel.text = time.ToLocalizedSec();
        speedLabel.text = speed + " " + Localization.Get(Options.IsMetric ? "labelKMH" : "labelMPH");
        // A reaction time of -1 marks a missing value and shows the localized N/A text;
        // Approximately is used because the value is a float.
        rtLabel.text = Mathf.Approximately(rt, -1.0f) ? "labelNA".Localize() : rt.ToString();
        // Win is tested first, so a winning run that also set a record shows only the winner
        // prefix.
        if (win)
        {
            gameEventLabel.text = "labelFBSharePFWinner".Localize() + " " + eventName;
        }
        else if (speedRecord || timeRecord)
        {
            gameEventLabel.text = "labelFBSharePFNewRec".Localize() + " " + eventName;
        }
        else
        {
            gameEventLabel.text = eventName;
        }
        if (timeRecord)
        {
            timeLabel.color = Color.green;
        }
        if (speedRecord)
        {
            speedLabel.color = Color.green;
        }
        gameEventSprite.spriteName = VMMapPanel.GetMapIconName(gameEvent);
    }
}
