/*
 * Shows a prize-box offer that can become free on a cooldown. SetInfoLines fills the tile and
 * reads the box's cooldown from giftsManager. Update counts the cooldown down every frame, and at
 * zero it switches the price to the free label and asks the page to refresh. Clicks go to
 * PurchasePrizebox, which tries the gift claim before opening the purchase popup.
 */
using System;
using EVTELIX;
using UnityEngine;
using UnityEngine.UI;

public class OfferTilePrizeBox : OfferTileBase
{
    /// <summary>
    /// timeLeft is the precise remaining seconds; timeLeftSeconds is the whole-second value last
    /// written to the timer text.
    /// </summary>
    private float timeLeft;
    private bool isOnCooldown;
    private int timeLeftSeconds;

	public override void SetInfoLines()
	{
        Tile.prizeBoxGO.SetActive(true);
        SetPrizeBox(Tile.pricePrizeBoxText, Tile.productTitlePrizeBoxText, Tile.backgroundImagePrizeBox);
        Tile.chestLoadingGo.SetActive(false);
        Tile.loadingGO.SetActive(false);
        SetGiftTimer();
    }

    private void OnApplicationPause(bool pause)
    {
        // On resume the cooldown is read again from giftsManager, since the frame countdown does
        // not run while the app is paused.
        if (!pause && Tile.prizeBoxGO.activeSelf && PurchasePrizeBox != null)
        {
            SetGiftTimer();
        }
    }

    private void SetGiftTimer()
    {
        int? cooldown = giftsManager.GetCooldown(PurchasePrizeBox.Type);
        // Without a cooldown value there is no gift, so both gift widgets are hidden and the price
        // set by SetPrizeBox stays.
        if (!cooldown.HasValue)
        {
            Tile.giftTimerGo.SetActive(false);
            Tile.giftTextGo.SetActive(false);
            return;
        }
        if (cooldown.Value > 0)
        {
            isOnCooldown = true;
            SetGiftEnabled(false);
            timeLeft = cooldown.Value;
            timeLeftSeconds = cooldown.Value;
            Tile.giftTimerTime.text = DateUtils.FormatTime(timeLeftSeconds);
        }
        else
        {
            // A cooldown of zero or less means the gift is available now.
            SetGiftEnabled(true);
        }
    }

    private void SetGiftEnabled(bool newEnable)
    {
        if (newEnable)
        {
            Tile.giftTextGo.SetActive(true);
            Tile.giftTimerGo.SetActive(false);
            Tile.pricePrizeBoxText.text = "labelFree".Localize();
        }
        else
        {
            Tile.giftTextGo.SetActive(false);
            Tile.giftTimerGo.SetActive(true);
            Tile.pricePrizeBoxText.text = "~" + PurchasePrizeBox.Price.PremiumAmount;
        }
    }

    void Update()
    {
        if ( !isOnCooldown )
            return;
        if (timeLeft <= 0)
        {
            isOnCooldown = false;
            SetGiftEnabled(true);
            // Once the countdown ends, the page is refreshed so other tiles can react.
            Page.UpdatePage(null);
            return;
        }
        timeLeft -= Time.deltaTime;
        // The text is rewritten only when the rounded-up second changes, e.g. timeLeft going from
        // 59.9 to 59.3 keeps showing 60.
        if (timeLeftSeconds != Mathf.CeilToInt(timeLeft))
        {
            timeLeftSeconds = Mathf.CeilToInt(timeLeft);
            Tile.giftTimerTime.text = DateUtils.FormatTime(Math.Max(0, timeLeftSeconds));
        }
    }

    protected override void OnEnabledTileClick()
    {
        PurchasePrizebox();
    }
}
