/// <summary>
/// Gold offer tile: hands the gold-specific widgets to the base product and VIP setup, and on click
/// logs the click before purchasing.
/// </summary>
public class OfferTileGold : OfferTileBase
{
    public override void SetInfoLines()
    {
		SetProduct(Tile.goldGO, Tile.bonusGoldGO, Tile.markerGoldGO, Tile.bonusGoldText, Tile.badgeGoldText, Tile.priceGoldText, Tile.coinsGoldText, Tile.productTitleGoldText, Tile.backgroundImageGold);
		SetVip(Tile.GoldVipRoot, Tile.GoldVipText);
    }

    protected override void OnEnabledTileClick()
    {
        Analytics.LogGameClicksInfo("OfferTileGold");
		DoPurchase();
    }
}
