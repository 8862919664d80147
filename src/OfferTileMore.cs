/// <summary>
/// More tile: shows its own object, and a click logs analytics and opens the premium screen.
/// </summary>
public class OfferTileMore : OfferTileBase
{
    public override void SetInfoLines()
    {
        Tile.moreGO.SetActive(true);
    }

    protected override void OnEnabledTileClick()
    {
        Analytics.LogGameClicksInfo("OfferTileMore");
        UiManager.Open<PremiumScreen>();
    }
}
