using EVTELIX;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// The currency shop's page of prize boxes: its tiles offer boxes, and a box whose free gift is
/// ready is claimed instead of bought (OfferTileBase.PurchasePrizebox).
/// </summary>
public class PremiumShopPagePrizebox : PremiumShopPage {

	public override void InitPage() {
		InitTiles(LobbyPageOfferType.PRIZE_BOX);
	}

}
