/*
 * Fills the wide subscription layout and chooses what a click does. With no active subscription
 * and only the monthly one on offer, the tile shows that product and a click buys it. With no
 * active subscription otherwise, it shows a banner, and a click opens SelectLuxuryTileScreen with
 * every product in InAppProducts. With an active subscription it shows the daily reward and the
 * time left. A click then shows an already-active ticker when only the monthly one exists or the
 * subscription never expires; otherwise it opens the selection screen.
 */
using System;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

public class OfferTileSubscription : OfferTileBase
{
    [Inject] private SubscriptionManager subscriptionManager;
    /// <summary>
    /// The click action is rebuilt on every Init, so it always reflects the profile state at the
    /// last refresh.
    /// </summary>
    Action onOpenSelectSubscription;

	public override void SetInfoLines()
	{
        // Without a product list nothing is filled and the loading indicator stays visible.
        if ( InAppProducts == null )
            return;
        Init();
        Tile.loadingGO.SetActive(false);
    }

    private void Init()
    {
        Tile.subscriptionGoldGO.SetActive(false);
        Tile.subscriptionGoldWideGO.SetActive(true);
        Tile.subscriptionGoldWideActivatedGO.SetActive(false);
        // This is the default action; the branches below replace it when a direct purchase or the
        // ticker applies.
        onOpenSelectSubscription = () => {
            var popup = UiManager.Open<SelectLuxuryTileScreen>();
            popup.Init(LuxuryProductMode.Subscription,  InAppProducts);
        };
        Subscription subscription = Settings.Profile.GetActiveSubscription(Settings.CurrentServerTimestamp);
        if (subscription == null)
        {
            if (subscriptionManager.IsOnlyMonthlySubscriptionPresent())
            {
                InAppProduct = subscriptionManager.GetSubscriptionInApp(SubscriptionSubType.GOLD_PASS_MONTH);
                // DoPurchase acts on the InAppProduct just assigned above.
                onOpenSelectSubscription = DoPurchase;
                SetProductInfo(InAppProduct);
                return;
            }
            SetRedirectToSelectSubsPopup();
        }
        else
        {
            SetProductInfo(subscription);
            // A TimeExpire of -1 marks a subscription without an end date.
            if ( subscriptionManager.IsOnlyMonthlySubscriptionPresent() || subscription.TimeExpire == -1 )
            {
                onOpenSelectSubscription = () =>
                {
                    tickersManager.ShowLocalizedMessage("labelGPAlreadyActiveTicker".Localize());
                };
            }
        }
    }

    private void SetRedirectToSelectSubsPopup()
    {
        Tile.subscriptionGoldWideAmount.gameObject.SetActive(false);
        Tile.subscriptionGoldWideHeading.text = "labelSubscriptionBannerHeader".Localize();
        Tile.subscriptionGoldWidePrice.gameObject.SetActive(false);
        Tile.subscriptionGoldWideName.text = "labelSubscriptionBannerBody".Localize();
    }

    private void SetProductInfo(InAppPurchaseManager.InAppProductInfo productInfo)
    {
        Tile.subscriptionGoldWideAmount.gameObject.SetActive(true);
        Tile.subscriptionGoldWideAmount.text = "№" + productInfo.Product.TotalAmount;
        Tile.subscriptionGoldWideHeading.text = string.Format("labelSubscriptionDays".Localize(), productInfo.Product.SubscriptionTerm);
        // Reads the InAppProduct property rather than the parameter; Init passes that same
        // property in, so both refer to one product.
        Tile.subscriptionGoldWideName.text = InAppProduct.LocalizedTitle();

        Tile.subscriptionGoldWidePrice.text = InAppProduct.Price;
    }

    private void SetProductInfo(Subscription subscription)
    {
        Tile.subscriptionGoldWideAmount.gameObject.SetActive(true);
        Tile.subscriptionGoldWideActivatedGO.SetActive(true);
        // Format "0" rounds the reward to a whole number, e.g. 12.6 is shown as "№13".
        Tile.subscriptionGoldWideAmount.text = "№" + subscription.PremiumAmountReward.ToString("0");
        Tile.subscriptionGoldWideHeading.text = "labelSubscriptionGetEveryDay".Localize();
        if (subscription.TimeExpire != -1)
        {
            // Time left is measured from the server's current time, not the device clock.
            string expireTime = DateUtils.LocalizedTimeLeft(DateUtils.FromUnixTimestamp(subscription.TimeExpire), Settings.CurrentServerTime);
            Tile.subscriptionGoldWideActivatedTime.text = expireTime;
        }
        else
        {
            Tile.subscriptionGoldWideActivatedTime.text = "PurchaseProduct_nno.gold.lifetime.pass_2".Localize();
        }
    }

    protected override void OnEnabledTileClick()
    {
        // The click is logged before the action chosen in Init runs.
        Analytics.LogGameClicksInfo( "OfferTileSubscription" );
        onOpenSelectSubscription.Fire();
    }
}
