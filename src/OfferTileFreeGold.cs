/// <summary>
/// Shows only the free-gold object; a click logs analytics and opens the free-gold screen.
/// </summary>
public class OfferTileFreeGold : OfferTileBase
{
    public override void SetInfoLines()
    {
        Tile.freeGoldGO.SetActive(true);
    }

    protected override void OnEnabledTileClick()
    {
        Analytics.LogGameClicksInfo("OfferTileFreeGold");
        UiManager.Open<FreeGoldScreen>();
    }
}
