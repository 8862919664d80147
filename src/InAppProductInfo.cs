/*
 * Combines a store listing (SKU, title, price text and amount, currency) with the server's
 * purchase product, and turns them into display text and currency amounts. The copy constructor
 * takes the store fields from an existing info and binds the product and the per-license cash
 * multiplier. Flags and texts fall back to false, NONE or empty when no product is bound. Amounts
 * use the product's base and bonus values, with a VIP bonus added and the multiplier applied when
 * the product asks for it.
 */
using System.Collections.Generic;
using EVTELIX.Network.Thrift.Model;

public class InAppProductInfo {

    [Inject] VipManager vipManager;

    /// <summary>
    /// Both constructors fill the VIP manager through injection, which GetBonusAmount needs.
    /// </summary>
    public InAppProductInfo() {
        DependencyInjector.Inject(this);
    }

    /// <summary>
    /// PriceAmountMicros is not copied from info and stays 0.
    /// </summary>
    public InAppProductInfo(InAppProductInfo info, PurchaseProduct product, Dictionary<License, int> cashMultiplier) {
        DependencyInjector.Inject(this);
        Product = product;
        Sku = info.Sku;
        Title = info.Title;
        Price = info.Price;
        LocalizedPrice = info.LocalizedPrice;
        Type = info.Type;
        Description = info.Description;
        CurrencyCode = info.CurrencyCode;
        CashMultiplier = cashMultiplier;
    }

    public PurchaseProduct Product { get; private set; }

    public string Sku { get; set; }
    public string Type { get; set; }
    public string Title { get; set; }
    public string Price { get; set; }
    public decimal LocalizedPrice { get; set; }
    public string Description { get; set; }
    public string CurrencyCode { get; set; }
    public long PriceAmountMicros { get; set; }
    
    public string ServerId {
        get {
            if (Product != null)
            {
                return Product.Id;
            }
            else
            {
                return string.Empty;
            }
        }
    }

    public bool IsSpecial {
        get { return Product != null && Product.Special; }
    }

    public bool IsFeatured {
        get { return Product != null && Product.Featured; }
    }

    public bool IsSubscription {
        get { return Product != null && Product.__isset.subscriptionType; }
    }

    public bool IsGold {
        get { return Product != null && Product.CurrencyType == CurrencyType.GOLD; }
    }

    public bool IsCash {
        get { return Product != null && Product.CurrencyType == CurrencyType.CASH; }
    }

    public PurchaseProductBadge Badge {
        get { return Product != null ? Product.Badge : PurchaseProductBadge.NONE; }
    }

    private Dictionary<License, int> CashMultiplier { get; set; }

    /// <summary>
    /// A server title wins. Otherwise the SKU loses its store prefixes and suffixes and forms a
    /// localization key; for example, gold.small.ios becomes PurchaseProduct_gold.small.
    /// </summary>
    public string LocalizedTitle() {
        if (Product == null)
        {
            return string.Empty;
        }

        if (!string.IsNullOrEmpty(Product.Title))
        {
            return Product.Title;
        }

        var sku = Product.Sku;
        if (sku.Contains("com.mimemex."))
        {
            sku = sku.Replace("com.mimemex.", string.Empty);
        }
        if (sku.Contains(".ios"))
        {
            sku = sku.Replace(".ios", string.Empty);
        }
        if (sku.Contains("iran."))
        {
            sku = sku.Replace("iran.", string.Empty);
        }

        return ("PurchaseProduct_" + sku).Localize();
    }

    public string LocalizedBadge() {
        if (Product == null)
        {
            return string.Empty;
        }
        // Best value and most popular get localized labels, and any other badge shows the server's
        // badge title.
        switch(Product.Badge) {
            case PurchaseProductBadge.BEST_VALUE:
                return "labelBestValue".Localize() ;
            case PurchaseProductBadge.MOST_POPULAR:
                return "labelMostPopular".Localize() ;
        }
        return Product.BadgeTitle;
    }

    /// <summary>
    /// When the multiplier applies, the profile's license must be in the map or the indexer throws.
    /// Example: base 100 with multiplier 3 gives 300.
    /// </summary>
    public int GetBaseAmount(EVTELIX.Profile profile) {
        if (Product == null)
        {
            return 0;
        }
        return Product.UseCashMultiplier ? Product.BaseAmount * this.CashMultiplier[profile.License] : Product.BaseAmount;
    }

    public int GetBonusAmount(EVTELIX.Profile profile) {
        if (Product == null)
        {
            return 0;
        }
        // Example: a VIP bonus of 10 plus a product bonus of 20, with multiplier 2, gives 60.
        var bonus = vipManager.GetInAppBonus(Product) + Product.BonusAmount;
        return Product.UseCashMultiplier ? bonus * this.CashMultiplier[profile.License] : bonus;
    }

    public override string ToString() {
        return string.Format("[InAppProductInfo: Product={0}, ProductId={1}, Title={2}, Price={3}, Type={4}, Description={5}, CurrencyCode={6}, PriceAmountMicros={7}]", Product, Sku, Title, Price, Type, Description, CurrencyCode, PriceAmountMicros);
    }
}
