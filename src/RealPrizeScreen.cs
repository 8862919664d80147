/*
 * Passes a fixed support contact URL to SystemTools.OpenUrl when the prize is claimed.
 */
using UnityEngine;

public class RealPrizeScreen : ScreenController
{
    [Inject] private SystemTools systemTools;

    public void ClaimPrize()
    {
        systemTools.OpenUrl("https://support.example/a/nitro-nation/?l=en&contact=1");
    }
}
