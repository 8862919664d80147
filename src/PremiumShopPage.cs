using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using InAppProductInfo = InAppPurchaseManager.InAppProductInfo;

/// <summary>
/// A page of the currency shop: its offer tiles stand in vertical sublayouts of the page's tile
/// layout, and the store's products reach them when the shop has them.
/// </summary>
public abstract class PremiumShopPage : LobbyPage
{
	/// <summary>
	/// The offer tile component each kind of offer takes.
	/// </summary>
	private static readonly Dictionary<LobbyPageOfferType, Type> offerTiles = new Dictionary<LobbyPageOfferType, Type>
	{
		{ LobbyPageOfferType.GOLD, typeof(OfferTileGold) },
		{ LobbyPageOfferType.CASH, typeof(OfferTileCash) },
		{ LobbyPageOfferType.PRIZE_BOX, typeof(OfferTilePrizeBox) },
		{ LobbyPageOfferType.SUBSCRIPTION, typeof(OfferTileSubscription) },
		{ LobbyPageOfferType.MORE, typeof(OfferTileMore) },
		{ LobbyPageOfferType.FREE_GOLD, typeof(OfferTileFreeGold) },
		{ LobbyPageOfferType.GIFT, typeof(OfferTileGift) },
		{ LobbyPageOfferType.UNLOCK, typeof(OfferTileUnlock) },
		{ LobbyPageOfferType.SUBSCRIPTION_SELECT, typeof(OfferTileSubscriptionSelect) },
		{ LobbyPageOfferType.VIP_STATUS_PURCHASE, typeof(OfferTileVipPurchase) }
	};

	[SerializeField]
	protected RectTransform tilesLayoutTransform;

	[SerializeField]
	private LobbyPremiumOfferTile offerTilePrefab;

	[SerializeField]
	private LobbyLuxuryOfferTile luxuryOfferTilePrefab;

	private LobbyPageOfferType tilesOfferType;

	/// <summary>
	/// The store's products; null until the shop has them.
	/// </summary>
	public List<InAppProductInfo> Products { get; set; }

	protected List<LobbyPremiumOfferTile> PremiumTiles { get; } = new List<LobbyPremiumOfferTile>();

	public abstract void InitPage();

	/// <summary>
	/// The page's tiles offer this kind; they are made as the products come (SetTiles).
	/// </summary>
	protected void InitTiles(LobbyPageOfferType offerType)
	{
		tilesOfferType = offerType;
	}

	/// <summary>
	/// One big tile a pack of the currency, in the store's order; subscriptions are left to the
	/// special page.
	/// </summary>
	protected void SetTiles(CurrencyType currency)
	{
		if (Products == null)
		{
			return;
		}
		List<InAppProductInfo> packs = Products.Where(p => !p.IsSubscription && (currency == CurrencyType.GOLD ? p.IsGold : p.IsCash)).ToList();
		for (int i = 0; i < packs.Count; i++)
		{
			if (i == PremiumTiles.Count)
			{
				RectTransform container = CreateVerticalSublayout(tilesLayoutTransform, LobbyTile.TILE_BIG_SIZE.x);
				PremiumTiles.Add(InstantiateLobbyOfferTile(LobbyTile.LobbyTileType.Big, container, tilesOfferType, i, "Tile-", false));
			}
			OfferTileBase offerTile = PremiumTiles[i].GetComponent<OfferTileBase>();
			offerTile.InAppProduct = packs[i];
			offerTile.SetInfoLines();
			PremiumTiles[i].IsLocked = false;
		}
	}

	/// <summary>
	/// A column of the given width in the parent layout.
	/// </summary>
	protected RectTransform CreateVerticalSublayout(Transform parent, float width)
	{
		GameObject column = new GameObject("VerticalSublayout", typeof(RectTransform));
		column.transform.SetParent(parent, false);
		column.AddComponent<VerticalLayoutGroup>();
		LayoutElement element = column.AddComponent<LayoutElement>();
		element.preferredWidth = element.minWidth = width;
		return (RectTransform)column.transform;
	}

	/// <summary>
	/// A tile of the given size in the container, named prefix and index, with the offer tile of
	/// the kind set up for this page.
	/// </summary>
	protected LobbyPremiumOfferTile InstantiateLobbyOfferTile(LobbyTile.LobbyTileType tileType, Transform container, LobbyPageOfferType offerType, int index, string namePrefix, bool luxury)
	{
		LobbyPremiumOfferTile tile = luxury ? Instantiate(luxuryOfferTilePrefab, container, false) : Instantiate(offerTilePrefab, container, false);
		tile.name = namePrefix + index;
		tile.SetTileType(tileType);
		Type offerTileType;
		if (offerTiles.TryGetValue(offerType, out offerTileType))
		{
			((OfferTileBase)tile.gameObject.AddComponent(offerTileType)).Init(this);
		}
		return tile;
	}
}
