/*
 * Copies the ticker's message into the likes label when the ticker is initialized.
 */
using UnityEngine;


public class CarLikesBigTickerController : AbstractTickerController {
    [SerializeField]
    private UILabel likesLabel;


    protected override void DoInitTicker() {
        likesLabel.text = TickerData.Message;
    }
}
