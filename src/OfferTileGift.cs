/// <summary>
/// Gift tile that shows its gift object and opens the prize box page.
/// </summary>
public class OfferTileGift : OfferTileBase
{
    public override void SetInfoLines()
    {
        Tile.giftGo.SetActive(true);
    }

    protected override void OnEnabledTileClick()
    {
        // Skipped entirely while a premium screen already exists.
        if (!UiManager.DoesScreenExist<PremiumScreen>())
        {
            UiManager.Open<PremiumScreen>().SelectPage(typeof(PremiumShopPagePrizebox));
        }
    }
}
