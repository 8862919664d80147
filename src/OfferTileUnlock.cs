/*
 * Sets up the unlock-all tile from the access-all product in the loaded in-app list and shows a
 * sale marker while its discount runs; clicking opens the special tile popup with the whole list.
 */
using System.Linq;
using EVTELIX.Network.Thrift.Model;

public class OfferTileUnlock : OfferTileBase
{
    public override void SetInfoLines()
    {
        var unlockProduct = InAppProducts.FirstOrDefault(product => product.ProductId.Equals(network_commonConstants.PRODUCT_ID_ACCESS_ALL));
        var tile = (LobbyLuxuryOfferTile) Tile;
        tile.bkgdImage.texture = uiAssetManager.LoadTexture2D("PremiumShop/AllLicenses");
        tile.title.text = "labelUnlockAll".Localize();
        tile.priceGoldText.text = "labelLeaderboardShowMore".Localize();
        var currentTs = Settings.CurrentServerTimestamp;
		// A sale needs a set, nonempty original SKU that differs from the SKU, and a discount
		// interval whose start is before now and whose end is not before now; an end of 0 becomes
		// int.MaxValue.
		tile.markSale.SetActive(unlockProduct.Product.__isset.originalSku
                                && unlockProduct.Product.OriginalSku.Equals(unlockProduct.Product.Sku) == false
                                && !string.IsNullOrEmpty(unlockProduct.Product.OriginalSku)
                                && unlockProduct.Product.__isset.discountInterval
                                && unlockProduct.Product.DiscountInterval.Starts < currentTs
                                && currentTs <= (unlockProduct.Product.DiscountInterval.Ends == 0 ? int.MaxValue : unlockProduct.Product.DiscountInterval.Ends));
    }

    protected override void OnEnabledTileClick()
    {
        if (InAppProducts != null)
        {
            UiManager.Open<SpecialTilePopupScreen>().Init(InAppProducts);
        }
    }
}
