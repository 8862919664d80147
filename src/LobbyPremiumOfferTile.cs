/*
 * Holds the scene references for one lobby offer tile. There are separate groups of objects and
 * texts for a gold pack, a cash pack, a prize box and two subscription layouts. OfferTileBase and
 * its subclasses fetch this component from the same GameObject through their Tile property, hide
 * most groups in Init, and then fill and show only the group that matches their offer.
 */
using EVTELIX;
using EVTELIX.Network;
using UnityEngine;
using UnityEngine.UI;
using EVTELIX.Network.Thrift.Model;

public class LobbyPremiumOfferTile : LobbyTile
{
	/// <summary>
	/// Root objects of the alternative layouts. Init turns off goldGO, cashGO, prizeBoxGO,
	/// subscriptionGoldWideGO, moreGO and freeGoldGO; a subclass then switches on the one it fills.
	/// </summary>
	[SerializeField] public GameObject goldGO;
	[SerializeField] public GameObject cashGO;
	[SerializeField] public GameObject prizeBoxGO;
	[SerializeField] public GameObject subscriptionGoldGO;
	[SerializeField] public GameObject subscriptionGoldWideGO;
	[SerializeField] public GameObject moreGO;
	[SerializeField] public GameObject freeGoldGO;
	[SerializeField] public GameObject giftGo;

	/// <summary>
	/// Gold pack widgets in the shape SetProduct expects. markerGoldGO is shown only when the badge
	/// text is non-empty, and bonusGoldGO only when the bonus text is.
	/// </summary>
	[SerializeField] public GameObject bonusGoldGO;
	[SerializeField] public GameObject markerGoldGO;
	[SerializeField] public Text bonusGoldText;
	[SerializeField] public Text badgeGoldText;
	[SerializeField] public Text priceGoldText;
	[SerializeField] public Text coinsGoldText;
	[SerializeField] public Text productTitleGoldText;
	[SerializeField] public GameObject GoldVipRoot;
	[SerializeField] public Text GoldVipText;

	/// <summary>
	/// Cash pack counterpart of the gold group, with the same visibility rules.
	/// </summary>
	[SerializeField] public GameObject bonusCashGO;
	[SerializeField] public GameObject markerCashGO;
	[SerializeField] public Text bonusCashText;
	[SerializeField] public Text badgeCashText;
	[SerializeField] public Text priceCashText;
	[SerializeField] public Text coinsCashText;
	[SerializeField] public Text productTitleCashText;
	[SerializeField] public GameObject CashVipRoot;
	[SerializeField] public Text CashVipText;

	/// <summary>
	/// Prize box texts and the background image below, written by SetPrizeBox and by
	/// OfferTilePrizeBox's gift timer logic.
	/// </summary>
	[SerializeField] public Text productTitlePrizeBoxText;
	[SerializeField] public Text pricePrizeBoxText;

	[SerializeField] public Image backgroundImageGold;
	[SerializeField] public Image backgroundImageCash;
	[SerializeField] public Image backgroundImagePrizeBox;

	/// <summary>
	/// Narrow subscription layout. OfferTileSubscription switches subscriptionGoldGO off and fills
	/// only the wide group below.
	/// </summary>
	[SerializeField] public Text subscriptionGoldName;
	[SerializeField] public Text subscriptionGoldPrice;
	[SerializeField] public Text subscriptionGoldHeading;
	[SerializeField] public Text subscriptionGoldAmount;
	[SerializeField] public GameObject subscriptionGoldActivatedGO;
	[SerializeField] public Text subscriptionGoldActivatedTitle;
	[SerializeField] public Text subscriptionGoldActivatedTime;

	/// <summary>
	/// Wide subscription widgets filled by OfferTileSubscription. ActivatedGO is shown only while
	/// the profile has an active subscription.
	/// </summary>
	[SerializeField] public Text subscriptionGoldWideName;
	[SerializeField] public Text subscriptionGoldWidePrice;
	[SerializeField] public Text subscriptionGoldWideHeading;
	[SerializeField] public Text subscriptionGoldWideAmount;
	[SerializeField] public GameObject subscriptionGoldWideActivatedGO;
	[SerializeField] public Text subscriptionGoldWideActivatedTitle;
	[SerializeField] public Text subscriptionGoldWideActivatedTime;
	/// <summary>
	/// Gift timer and gift text are toggled opposite to each other by OfferTilePrizeBox: the timer
	/// shows during a cooldown and the text shows when the box is free.
	/// </summary>
	[SerializeField] public GameObject giftTimerGo;
	[SerializeField] public Text giftTimerTime;
	[SerializeField] public GameObject giftTextGo;

	/// <summary>
	/// Chest loading indicator, hidden as soon as the prize box is filled in.
	/// </summary>
	[SerializeField] public GameObject chestLoadingGo;
}
