/*
 * The special premium-shop page, holding three fixed wide tiles for unlock-all, subscription
 * selection and VIP-status purchase. InitPage creates them locked with their loaders running.
 * UpdatePage later fills each one from Products, covers those whose product is missing, unlocks
 * them all, and fires the callback when at least one tile has something to sell.
 */
using EVTELIX;
using EVTELIX.Network.Thrift.Model;

using System;
using System.Linq;
using System.Collections.Generic;

public class PremiumShopPageSpecial : PremiumShopPage {

	[Inject]
	private Settings settings;

	[Inject]
	private UIManager uiManager;

	[Inject]
	private SubscriptionManager subscriptionManager;

	[Inject]
	private VipManager vipManager;

	// Спец контейнеры
	private LobbyLuxuryOfferTile unlockTile;
	private LobbyLuxuryOfferTile subscriptionSelectTile;
	private LobbyLuxuryOfferTile vipStatusPurchaseTile;

	public override void InitPage() {
		DependencyInjector.Inject(this);
		InitTiles();
	}

	public void InitTiles() {
		var counter = 0;
		// The ref counter gives the tiles indices 0, 1 and 2 in this creation order.
		unlockTile = CreateTile(LobbyPageOfferType.UNLOCK, ref counter);
		subscriptionSelectTile = CreateTile(LobbyPageOfferType.SUBSCRIPTION_SELECT, ref counter);
		vipStatusPurchaseTile = CreateTile(LobbyPageOfferType.VIP_STATUS_PURCHASE, ref counter);
	}

	private LobbyLuxuryOfferTile CreateTile(LobbyPageOfferType type, ref int counter) {

		// Each tile gets its own vertical container as wide as a big tile.
		var tileContainer = CreateVerticalSublayout(tilesLayoutTransform, LobbyTile.TILE_BIG_SIZE.x);

		var tile = (LobbyLuxuryOfferTile)(InstantiateLobbyOfferTile(LobbyTile.LobbyTileType.BIG_WIDE, tileContainer, type, counter++, "SpecialTile-", true));

		// Не даем тапнуть
		tile.IsLocked = true;
		// Крутим лоадер
		tile.loadingGO.SetActive(true);

		// The tile is added to the page's PremiumTiles list as well as being kept in its own
		// field.
		PremiumTiles.Add(tile);

		return tile;
	}

	public override void UpdatePage(System.Action callback = null) {
		// Если воообще есть спец. вкладка
		if (settings.Profile.PurchaseProducts.__isset.specialTabEnabled && settings.Profile.PurchaseProducts.SpecialTabEnabled) {
			// Without both Products and a callback nothing changes, so the tiles stay locked with
			// loaders running until a call that supplies both.
			if (Products != null && callback != null) {
				// Subscription selection is treated as unavailable once the player holds the
				// lifetime subscription.
				var isSubscriptionSelectAvail = subscriptionManager.IsSubscriptionProductsAvailable() && !subscriptionManager.SubscribedToLifetime;
				SetTile<OfferTileSubscriptionSelect>(subscriptionSelectTile, Products, isSubscriptionSelectAvail);
				// Unlock counts as available only if Products contains the access-all product ID.
				var product = Products.FirstOrDefault(productInfo => productInfo.ProductId.Equals(network_commonConstants.PRODUCT_ID_ACCESS_ALL));
				var isUnlockAvail = product != null;
				SetTile<OfferTileUnlock>(unlockTile, Products, isUnlockAvail);
				var isVipStatusPurchaseAvail = vipManager.IsVipStatusPurchaseAvailable(Products);
				SetTile<OfferTileVipPurchase>(vipStatusPurchaseTile, Products, isVipStatusPurchaseAvail);

				// если есть хоть один продукт, то вызываем callback
				if (isSubscriptionSelectAvail || isUnlockAvail || isVipStatusPurchaseAvail) {
					callback.Fire();
				}
			}
		}
	}

	private void SetTile<T>(LobbyLuxuryOfferTile offerTile, List<InAppPurchaseManager.InAppProductInfo> products = null, bool productAvailable = false) where T : OfferTileBase {
		// Products reach the tile's T component only when available. In both cases the loader
		// stops and the tile is unlocked, with notAvailableGO covering it when unavailable.
		if (offerTile != null && offerTile.gameObject != null) {
			var tile = offerTile.gameObject.GetComponent<T>();
			if (productAvailable) {
				tile.InAppProducts = products;
				tile.SetInfoLines();
				offerTile.notAvailableGO.SetActive(false);
			}
			else {
				offerTile.notAvailableGO.SetActive(true);
			}
			offerTile.loadingGO.SetActive(false);
			offerTile.IsLocked = false;
		}
	}

}
