/// <summary>
/// Holds one premium offer as bindable EZData properties: store product, name, required car class
/// level, price, premium funds text, bonus details and two flags. Product, Name, LicenseLicense,
/// Price and FundsPremium have only getters, so code that fills them must call SetValue on the
/// matching Property object. Active, HaveBonus, Bonus, OfferBonusPercent and ThumzapMode can also
/// be written through their wrappers. ToString renders most fields as a tab-indented block.
/// </summary>
public class NDataPremiumLot : EZData.Context
{
    /// <summary>
    /// Starts false. Every Property here gets an explicit default, so a bound view reads a defined
    /// value before any data is set.
    /// </summary>
    protected readonly EZData.Property<bool> privateActiveProperty = new EZData.Property<bool>(false);

    public EZData.Property<bool> ActiveProperty
    {
        get
        {
            return privateActiveProperty;
        }
    }

    public bool Active
    {
        get
        {
            return ActiveProperty.GetValue();
        }
        set
        {
            ActiveProperty.SetValue(value);
        }
    }

    /// <summary>
    /// Null until a product is assigned; ToString then prints nothing after the label, because null
    /// concatenates as empty text.
    /// </summary>
    protected readonly EZData.Property<InAppPurchaseManager.InAppProductInfo> privateProductProperty = new EZData.Property<InAppPurchaseManager.InAppProductInfo>(null);

    public EZData.Property<InAppPurchaseManager.InAppProductInfo> ProductProperty
    {
        get
        {
            return privateProductProperty;
        }
    }

    /// <summary>
    /// Read-only wrapper; assign through ProductProperty.SetValue.
    /// </summary>
    public InAppPurchaseManager.InAppProductInfo Product
    {
        get
        {
            return ProductProperty.GetValue();
        }
    }

    protected readonly EZData.Property<string> privateNameProperty = new EZData.Property<string>(string.Empty);

    public EZData.Property<string> NameProperty
    {
        get
        {
            return privateNameProperty;
        }
    }

    public string Name
    {
        get
        {
            return NameProperty.GetValue();
        }
    }

    /// <summary>
    /// Private and nullable: null means no class level is set. Subclasses reach it only through
    /// LicenseProperty.
    /// </summary>
    private readonly EZData.Property<EVTELIX.Network.Thrift.Model.CarClassLevel?> privateLicenseProperty = new EZData.Property<EVTELIX.Network.Thrift.Model.CarClassLevel?>(null);

    public EZData.Property<EVTELIX.Network.Thrift.Model.CarClassLevel?> LicenseProperty
    {
        get
        {
            return privateLicenseProperty;
        }
    }

    /// <summary>
    /// Read-only wrapper; assign through LicenseProperty.SetValue.
    /// </summary>
    public EVTELIX.Network.Thrift.Model.CarClassLevel? LicenseLicense
    {
        get
        {
            return LicenseProperty.GetValue();
        }
    }

    /// <summary>
    /// Price and FundsPremium are kept as ready-to-show strings and start empty.
    /// </summary>
    protected readonly EZData.Property<string> privatePriceProperty = new EZData.Property<string>(string.Empty);

    public EZData.Property<string> PriceProperty
    {
        get
        {
            return privatePriceProperty;
        }
    }

    public string Price
    {
        get
        {
            return PriceProperty.GetValue();
        }
    }

    protected readonly EZData.Property<string> privateFundsPremiumProperty = new EZData.Property<string>(string.Empty);

    public EZData.Property<string> FundsPremiumProperty
    {
        get
        {
            return privateFundsPremiumProperty;
        }
    }

    public string FundsPremium
    {
        get
        {
            return FundsPremiumProperty.GetValue();
        }
    }

    /// <summary>
    /// HaveBonus is a separate flag; setting the Bonus text does not change it, so callers must
    /// keep the two in step.
    /// </summary>
    protected readonly EZData.Property<bool> privateHaveBonusProperty = new EZData.Property<bool>(false);

    public EZData.Property<bool> HaveBonusProperty
    {
        get
        {
            return privateHaveBonusProperty;
        }
    }

    public bool HaveBonus
    {
        get
        {
            return HaveBonusProperty.GetValue();
        }
        set
        {
            HaveBonusProperty.SetValue(value);
        }
    }

    protected readonly EZData.Property<string> privateBonusProperty = new EZData.Property<string>(string.Empty);

    public EZData.Property<string> BonusProperty
    {
        get
        {
            return privateBonusProperty;
        }
    }

    public string Bonus
    {
        get
        {
            return BonusProperty.GetValue();
        }
        set
        {
            BonusProperty.SetValue(value);
        }
    }

    /// <summary>
    /// Private like the license field and starts at 0.
    /// </summary>
    private readonly EZData.Property<int> privateOfferBonusPercentProperty = new EZData.Property<int>(0);

    public EZData.Property<int> OfferBonusPercentProperty
    {
        get
        {
            return privateOfferBonusPercentProperty;
        }
    }

    public int OfferBonusPercent
    {
        get
        {
            return OfferBonusPercentProperty.GetValue();
        }
        set
        {
            OfferBonusPercentProperty.SetValue(value);
        }
    }

    /// <summary>
    /// Starts false and, like Active, is not printed by ToString.
    /// </summary>
    protected readonly EZData.Property<bool> privateThumzapModeProperty = new EZData.Property<bool>(false);

    public EZData.Property<bool> ThumzapModeProperty
    {
        get
        {
            return privateThumzapModeProperty;
        }
    }

    public bool ThumzapMode
    {
        get
        {
            return ThumzapModeProperty.GetValue();
        }
        set
        {
            ThumzapModeProperty.SetValue(value);
        }
    }

    public override string ToString()
    {
        return ToString(0);
    }

    /// <summary>
    /// Builds a header line, one line per field indented one tab deeper, and a closing bracket. For
    /// example, indent 1 puts one tab before the header and two before each field line.
    /// </summary>
    public string ToString(int indent)
    {
        // A negative indent makes this string constructor throw ArgumentOutOfRangeException.
        string indentString = new string('\t', indent);
        return indentString + "NDataPremiumLot[\n" +
    indentString + "\tProduct = " + Product + "\n" +
    indentString + "\tName = " + Name + "\n" +
    indentString + "\tLicenseLicense = " + LicenseLicense + "\n" +
    indentString + "\tPrice = " + Price + "\n" +
    indentString + "\tFundsPremium = " + FundsPremium + "\n" +
    indentString + "\tHaveBonus = " + HaveBonus + "\n" +
    indentString + "\tBonus = " + Bonus + "\n" +
    indentString + "\tOfferBonusPercent = " + OfferBonusPercent + "\n" +
    indentString + "]\n";
    }
}
