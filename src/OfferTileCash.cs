/// <summary>
/// Cash offer tile: hands the cash-specific widgets to the base product and VIP setup, and on click
/// logs the click before purchasing.
/// </summary>
public class OfferTileCash : OfferTileBase
{
    public override void SetInfoLines()
    {
		SetProduct(Tile.cashGO, Tile.bonusCashGO, Tile.markerCashGO, Tile.bonusCashText, Tile.badgeCashText, Tile.priceCashText, Tile.coinsCashText, Tile.productTitleCashText, Tile.backgroundImageCash);
		SetVip(Tile.CashVipRoot, Tile.CashVipText);
    }

    protected override void OnEnabledTileClick()
    {
        Analytics.LogGameClicksInfo("OfferTileCash");
        DoPurchase();
    }
}
