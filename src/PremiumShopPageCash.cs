/*
 * Cash offer page: creates tiles for the cash offer type, then fills them by cash currency.
 */
using EVTELIX;
using EVTELIX.Network.Thrift.Model;

public class PremiumShopPageCash : PremiumShopPage {

	public override void InitPage() {
		InitTiles(LobbyPageOfferType.CASH);
	}

	public override void UpdatePage(System.Action callback = null) {
		base.UpdatePage();
		SetTiles(CurrencyType.CASH);
	}

}
