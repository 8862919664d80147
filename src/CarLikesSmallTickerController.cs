/*
 * Puts the ticker's message into the likes label. It then forces the horizontal fill layout to run
 * at once, so the layout is arranged around the new text.
 */
using UnityEngine;

using NguiLayouts;


public class CarLikesSmallTickerController : AbstractTickerController {
    [SerializeField]
    private UILabel likesLabel;
    [SerializeField]
    private NguiLayoutFillHorizontal likesLayout;


    protected override void DoInitTicker() {
        likesLabel.text = TickerData.Message;
        likesLayout.ForceExecute();
    }
}
