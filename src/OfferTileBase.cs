/*
 * Shared base for lobby offer tiles. Init injects dependencies, remembers the owning page, hides
 * the tile's product groups and routes the tile's click to the subclass's OnEnabledTileClick. The
 * product data (InAppProduct, InAppProducts, PurchasePrizeBox) is assigned from outside through
 * public properties, and each helper returns without effect when its data is null. SetProduct,
 * SetVip and SetPrizeBox render that data into widget sets passed in by subclasses. DoPurchase and
 * PurchasePrizebox start the matching purchase flow, and SetInfoLines is run again after an in-app
 * purchase finishes.
 */
using System.Collections.Generic;
using EVTELIX;
using EVTELIX.Network;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using UnityEngine.UI;
using Debug = System.Diagnostics.Debug;

public abstract class OfferTileBase : MonoBehaviour
{
    /// <summary>
    /// Fills the tile from the current product data. It is also the refresh hook passed to both
    /// purchase callbacks in Purchase.
    /// </summary>
    public abstract void SetInfoLines();
    protected abstract void OnEnabledTileClick();

    public PurchasePrizeBox PurchasePrizeBox { get; set; }
    public InAppPurchaseManager.InAppProductInfo InAppProduct { get; set; }
    public List<InAppPurchaseManager.InAppProductInfo> InAppProducts { get; set; }
    /// <summary>
    /// Set only in Init; GetPurchaseSource decides the analytics source from its runtime type.
    /// </summary>
    protected LobbyPage Page { get; private set; }

    [Inject] protected Analytics Analytics;
    [Inject] protected UIManager UiManager;
    [Inject] protected Settings Settings;
    [Inject] private Client client;
    [Inject] private MemoryCleaner memoryCleaner;
    [Inject] protected UIAssetManager uiAssetManager;
    [Inject] private InAppPurchaseManager inAppPurchaseManager;
    [Inject] protected GiftsManager giftsManager;
    [Inject] protected TickersManager tickersManager;
    [Inject] protected VipManager VipManager;

    private LobbyPremiumOfferTile tile;

    /// <summary>
    /// The component is looked up once and cached; the lookup repeats only while it has not been
    /// found.
    /// </summary>
    protected LobbyPremiumOfferTile Tile
    {
        get
        {
            if ( tile == null )
            {
                tile = GetComponent<LobbyPremiumOfferTile>();
            }
            return tile;
        }
    }

    public void Init(LobbyPage page)
    {
        // Must run first, because every injected field below is null until it does.
        DependencyInjector.Inject(this);
        Page = page;
        
        if (Tile.cashGO != null)
        {
            Tile.cashGO.SetActive(false);
        }
        if (Tile.goldGO != null)
        {
            Tile.goldGO.SetActive(false);
        }
        if (Tile.prizeBoxGO != null)
        {
            Tile.prizeBoxGO.SetActive(false);
        }
        if (Tile.subscriptionGoldWideGO != null)
        {
            Tile.subscriptionGoldWideGO.SetActive(false);
        }
        if ( Tile.moreGO != null )
        {
            Tile.moreGO.SetActive(false);
        }
        if ( Tile.freeGoldGO != null )
        {
            Tile.freeGoldGO.SetActive(false);
        }

        // From here on a click on the tile runs the subclass handler.
        Tile.OnEnabledTileClick = OnEnabledTileClick;
    }

    protected void SetProduct(GameObject mainGO, GameObject bonusGO, GameObject markerGO, Text bonusText, Text badgeText, Text priceText, Text coinsText, Text productTitleText, Image backgroundImage)
    {
        // Only plain gold or cash packs are rendered here; subscriptions and other products leave
        // the tile untouched.
        if ( InAppProduct == null || ( !InAppProduct.IsGold && !InAppProduct.IsCash ) || InAppProduct.IsSubscription )
        {
            return;
        }
        mainGO.SetActive(true);
        badgeText.text = InAppProduct.LocalizedBadge();
        // The marker follows the localized badge, so an empty badge also hides the marker.
        markerGO.SetActive(!string.IsNullOrEmpty(badgeText.text));
        priceText.text = InAppProduct.Price;
        productTitleText.text = InAppProduct.LocalizedTitle();
        // The sprite tier comes from the product id, e.g. a gold id containing "champion" loads
        // "PremiumShop/gold3".
        backgroundImage.sprite = uiAssetManager.LoadSprite("PremiumShop/" + GetSpriteName(InAppProduct));
        Tile.loadingGO.SetActive(false);
        // Base and bonus amounts are computed against the player's profile, so the same product
        // can show different numbers per player.
        int baseAmount = InAppProduct.GetBaseAmount(Settings.Profile);
        if (InAppProduct.IsCash)
        {
            coinsText.ShowSingleCurrency(baseAmount, CurrencyType.CASH);
        }
        else if (InAppProduct.IsGold)
        {
            coinsText.ShowSingleCurrency(baseAmount, CurrencyType.GOLD);
        }
        int bonusAmount = InAppProduct.GetBonusAmount(Settings.Profile);
        // Bonus text priority is a positive bonus amount first, then the product's BonusTitle,
        // then empty; the bonus object is hidden when the result is empty.
        if ( bonusAmount > 0 )
        {
            CurrencyType type = InAppProduct.IsCash ? CurrencyType.CASH : CurrencyType.GOLD;
            bonusText.ShowSingleCurrency(bonusAmount, type);
            // Rich text is enabled so the white colour tag around the localized "bonus" label
            // renders instead of showing as raw text.
            bonusText.text = "<color=white>" + "labelBonus".Localize() + " </color>" + bonusText.text;
            bonusText.supportRichText = true;
        }
        else if(InAppProduct.Product != null && !string.IsNullOrEmpty(InAppProduct.Product.BonusTitle))
        {
            bonusText.text = InAppProduct.Product.BonusTitle;
        }
        else
        {
            bonusText.text = string.Empty;
        }
        bonusGO.SetActive(!string.IsNullOrEmpty(bonusText.text));
    }

    protected void SetVip(GameObject vipRoot, Text vipPoints)
    {
		int vip_value = VipManager.GetVipPoints( InAppProduct );
		// The points text is written even when the root stays hidden, whether because the VIP
		// config is off or because the product gives zero points.
		vipRoot.gameObject.SetActive( VipManager.IsVipConfigActive() && vip_value > 0);
		vipPoints.text = vip_value.ToString();
	}

    protected void SetPrizeBox(Text priceText, Text productTitleText, Image backgroundImage)
    {
        if (PurchasePrizeBox == null)
        {
            return;
        }
        // Shows the premium amount after the "№" prefix, e.g. 50 becomes "№50".
        priceText.text = "№" + PurchasePrizeBox.Price.PremiumAmount;
        backgroundImage.sprite = uiAssetManager.LoadSprite("PremiumShop/" + ChestPopupScreen.GetPrizeBoxSpriteName(PurchasePrizeBox));
        productTitleText.text = ChestPopupScreen.GetPrizeBoxNameLocalized(PurchasePrizeBox);
    }

    protected void DoPurchase()
    {
        if ( InAppProduct == null )
            return;
        // Purchase is handed to memoryCleaner as a callback rather than called directly.
        memoryCleaner.CleanMemory(Purchase);
    }

    private void Purchase()
    {
        // The first callback refreshes the tile and flags an open PremiumScreen that something was
        // bought; the second only refreshes the tile.
        inAppPurchaseManager.Purchase(GetPurchaseSource(), InAppProduct, () =>
        {
            SetInfoLines();
            var screen = UiManager.GetScreen<PremiumScreen>();
            if ( screen != null )
            {
                screen.SomethingPurchased = true;
            }
        }, SetInfoLines );
    }

    protected PurchaseSource GetPurchaseSource()
    {
        if ( Page is PremiumShopPage )
        {
            return PurchaseSource.Shop;
        }
        else if ( Page is LobbyPageStore )
        {
            return PurchaseSource.Lobby;
        }
        return PurchaseSource.Unknown;
    }

    protected void PurchasePrizebox()
    {
        if ( PurchasePrizeBox == null )
            return;
        // A prize box that can be claimed as a gift is taken that way, and neither the analytics
        // click nor the popup happens.
        if (giftsManager.TryClaimGiftPrizeBox(PurchasePrizeBox.Type))
        {
            return;
        }
        Analytics.LogGameClicksInfo("OfferTilePrizeBox");
        var screen = UiManager.Open<ChestPopupScreen>();
        // Init is deferred until the popup reports it has started.
        screen.OnStarted += () =>
        {
            screen.Init(PurchasePrizeBox, GetPurchaseSource());
        };
    }

    /// <summary>
    /// Substrings are tested in a fixed order and the first match wins, so an id containing both
    /// "racer" and "legend" maps to tier 1; unmatched ids also fall back to tier 1.
    /// </summary>
    private string GetSpriteName(InAppPurchaseManager.InAppProductInfo product)
    {
        if (product.Product.Id.Contains("racer"))
        {
            return product.IsGold ? "gold1" : "cash1";
        }
        if (product.Product.Id.Contains("professional"))
        {
            return product.IsGold ? "gold2" : "cash2";
        }
        if (product.Product.Id.Contains("champion"))
        {
            return product.IsGold ? "gold3" : "cash3";
        }
        if (product.Product.Id.Contains("legend"))
        {
            return product.IsGold ? "gold4" : "cash4";
        }
        if (product.Product.Id.Contains("ultimate"))
        {
            return product.IsGold ? "gold5" : "cash5";
        }
        return product.IsGold ? "gold1" : "cash1";
    }
}
