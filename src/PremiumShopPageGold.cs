/*
 * Gold offer page: creates tiles for the gold offer type, then fills them by gold currency.
 */
using EVTELIX;
using EVTELIX.Network.Thrift.Model;

public class PremiumShopPageGold : PremiumShopPage {

	public override void InitPage() {
		InitTiles(LobbyPageOfferType.GOLD);
	}

	public override void UpdatePage(System.Action callback = null) {
		base.UpdatePage();
		SetTiles(CurrencyType.GOLD);
	}

}
