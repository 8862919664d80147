/*
 * Sets up the VIP status tile: art and labels are applied only when VipManager reports a VIP
 * purchase is available, while the sale marker is computed regardless. Clicks open the selection
 * screen in VIP purchase mode if products exist and the unavailable marker is inactive.
 */
using System.Linq;
using UnityEngine;
using EVTELIX.Network.Thrift.Model;


public class OfferTileVipPurchase : OfferTileBase
{
    public OfferTileVipPurchase()
    {}

    public override void SetInfoLines()
    {
        var tile = (LobbyLuxuryOfferTile)Tile;
        if (VipManager.IsVipStatusPurchaseAvailable(InAppProducts))
        {
            tile.bkgdImage.texture = uiAssetManager.LoadTexture2D("PremiumShop/VipTime");
            tile.title.text = "labelVipTime".Localize();
            tile.priceGoldText.text = "labelLeaderboardShowMore".Localize();
        }
        var currentTs = Settings.CurrentServerTimestamp;
        // Any VIP status product with a set, nonempty original SKU differing from its SKU, inside
        // its discount window, turns the sale marker on; an end of 0 means no end.
        tile.markSale.SetActive(InAppProducts.Any(p => p.Product.SubscriptionType == SubscriptionType.VIP_STATUS
                                        &&  p.Product.__isset.originalSku
                                        && !string.IsNullOrEmpty(p.Product.OriginalSku)
                                        && !p.Product.OriginalSku.Equals(p.Product.Sku)
                                        && p.Product.__isset.discountInterval
                                        && p.Product.DiscountInterval.Starts < currentTs
                                        && currentTs <= (p.Product.DiscountInterval.Ends == 0 ? int.MaxValue : p.Product.DiscountInterval.Ends)));
    }

    protected override void OnEnabledTileClick()
    {
        if (InAppProducts != null && !((LobbyLuxuryOfferTile)Tile).notAvailableGO.activeSelf)
        {
            UiManager.Open<SelectLuxuryTileScreen>()
                .Init(LuxuryProductMode.VipStatusPurchase, InAppProducts);
        }
    }
}
