/*
 * Sets up the luxury subscription tile: a held lifetime gold pass marks it unavailable; otherwise
 * it sets art and labels and decides the sale marker. Clicks open the subscription selection
 * screen only while products exist and that unavailable marker is inactive.
 */
using System.Linq;
using UnityEngine;
using EVTELIX.Network.Thrift.Model;


public class OfferTileSubscriptionSelect : OfferTileBase
{
    /// <summary>
    /// Injected; used for the lifetime product lookup and the accessibility check.
    /// </summary>
    [Inject]
    private SubscriptionManager subscriptionManager;
    
    public OfferTileSubscriptionSelect()
    {}

    public override void SetInfoLines()
    {
        var tile = (LobbyLuxuryOfferTile)Tile;
        var activeSubscription = Settings.Profile.GetActiveSubscription(Settings.CurrentServerTimestamp);
        // A lifetime gold pass among the active subscription's products shows the unavailable
        // marker and skips all other setup.
        if (activeSubscription != null)
        if (activeSubscription.Products.Any(p => p.SubscriptionSubType == SubscriptionSubType.GOLD_PASS_LIFETIME))
        {
            tile.notAvailableGO.SetActive(true);
            return;
        }
        
        tile.bkgdImage.texture = uiAssetManager.LoadTexture2D("PremiumShop/Subscription02");
        tile.title.text = "labelLuxurySubsciption".Localize();
        tile.priceGoldText.text = "labelLeaderboardShowMore".Localize();

        var currentTs = Settings.CurrentServerTimestamp;
        var availableLifeTimeSubscription = subscriptionManager.GeLifetimeSubscriptionProduct();
        // Because && binds tighter than ||, the availability, product-id and accessibility checks
        // apply only to lifetime products; month and year products need only the sale conditions
        // that follow. A zero discount end counts as open-ended: with Starts 100, Ends 0 and
        // current time 150, 100 < 150 and 150 <= int.MaxValue, so the marker shows; at time 100 it
        // does not, since the start is exclusive.
        tile.markSale.SetActive(InAppProducts.Any(p => p.IsSubscription
                                        && (p.Product.SubscriptionSubType == SubscriptionSubType.GOLD_PASS_MONTH
                                        || p.Product.SubscriptionSubType == SubscriptionSubType.GOLD_PASS_YEAR  
                                        || p.Product.SubscriptionSubType == SubscriptionSubType.GOLD_PASS_LIFETIME
                                                && availableLifeTimeSubscription != null
                                                && p.ProductId.Equals(availableLifeTimeSubscription.ProductId)

                                                && subscriptionManager.IsProductAccessable(p.Product, true)
                                        )
                                        && p.Product.__isset.originalSku
                                        && !string.IsNullOrEmpty(p.Product.OriginalSku)
                                        && !p.Product.OriginalSku.Equals(p.Product.Sku)
                                        && p.Product.__isset.discountInterval
                                        && p.Product.DiscountInterval.Starts < currentTs
                                        && currentTs <= (p.Product.DiscountInterval.Ends == 0 ? int.MaxValue : p.Product.DiscountInterval.Ends)));
    }

    protected override void OnEnabledTileClick()
    {
        if (InAppProducts != null
            && !((LobbyLuxuryOfferTile) Tile).notAvailableGO.activeSelf)
        {
            UiManager.Open<SelectLuxuryTileScreen>()
                .Init(LuxuryProductMode.Subscription, InAppProducts);
        }
    }
}
