/*
 * Holds UI data-binding contexts built on EZData. One context carries a crew member's state, image
 * color and cooldown text. One is a car-list filter entry, built either as a class/tier filter or
 * as a brand/tuning-atelier filter. One carries needed-money text and a Premium integer. Each
 * value lives in a readonly property object, and the plain C# property reads or writes through it,
 * so code and bindings share one stored value. Filter items fill their properties in whichever
 * constructor the caller picks. Afterwards only Selected, IsBrandsFilter and BrandName have
 * setters.
 */
using EZData;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

public partial class NDataCrewMember : EZData.Context
{
    public NDataCrewMember()
    {
    }

    /// <summary>
    /// Reads and writes go through StateProperty rather than a plain field, so anything bound to
    /// that property object sees the same value.
    /// </summary>
    public int State
    {
        get
        {
            return StateProperty.GetValue();
        }
        set
        {
            StateProperty.SetValue(value);
        }
    }

    public IntProperty StateProperty
    {
        get
        {
            return _privateStateProperty;
        }
    }

    private readonly IntProperty _privateStateProperty = new IntProperty();

    public Color ImageColor
    {
        get
        {
            return ImageColorProperty.GetValue();
        }
        set
        {
            ImageColorProperty.SetValue(value);
        }
    }

    public Property<Color> ImageColorProperty
    {
        get
        {
            return _privateImageColorProperty;
        }
    }

    private readonly Property<Color> _privateImageColorProperty = new Property<Color>();

    public string CooldownTime
    {
        get
        {
            return CooldownTimeProperty.GetValue();
        }
        set
        {
            CooldownTimeProperty.SetValue(value);
        }
    }

    public Property<string> CooldownTimeProperty
    {
        get
        {
            return _privateCooldownTimeProperty;
        }
    }

    private readonly Property<string> _privateCooldownTimeProperty = new Property<string>();
}

/// <summary>
/// Filter entry whose constructor decides its kind. Class/tier and label-only items set
/// IsBrandsFilter false, while brand and atelier items set it true.
/// </summary>
public class NDataFilterItem : Context
{
    /// <summary>
    /// True only for items made by the TuningAtelier constructor, because no other path assigns the
    /// field.
    /// </summary>
    public bool IsTuningAteliersFilter
    {
        get
        {
            return this.TuningAtelier != null;
        }
    }

    public TuningAtelier? TuningAtelier;

    /// <summary>
    /// Picks one of two localization keys for an "all" entry and chains to the label constructor
    /// with a black item and white label. Through that chain IsBrandsFilter ends up false for
    /// either argument.
    /// </summary>
    public NDataFilterItem(bool isBrandsFilter) : this(isBrandsFilter ? Localization.Get("btnAllBrands") : Localization.Get("btnAllClasses"), Color.black, Color.white)
    {
    }

    /// <summary>
    /// The label is stored in CarClassProperty, so CarClass doubles as display text here. CarTier,
    /// CarClassTier and BrandId are left unset.
    /// </summary>
    public NDataFilterItem(string label, Color itemColor, Color labelColor)
    {
        this.IsBrandsFilterProperty.SetValue(false);
        this.ItemColorProperty.SetValue(itemColor);
        this.LabelColorProperty.SetValue(labelColor);
        this.CarClassProperty.SetValue(label);
    }

    /// <summary>
    /// ItemColor is not set here. The label color comes from GetLabelColor, so it follows the same
    /// FUN/RACE rules as the tier text.
    /// </summary>
    public NDataFilterItem(CarClassTier classTier)
    {
        this.IsBrandsFilterProperty.SetValue(false);
        this.CarClassTierProperty.SetValue(classTier.Clone<CarClassTier>());
        this.CarClassProperty.SetValue(classTier.CarClass.Localize());
        // FUN classes show the literal "FUN" as tier text instead of a localized tier name.
        bool flag = classTier.CarClass == EVTELIX.Network.Thrift.Model.CarClass.FUN;
        if (flag)
        {
            this.CarTierProperty.SetValue("FUN");
        }
        else
        {
            this.CarTierProperty.SetValue(classTier.Tier.Localize());
        }
        this.LabelColorProperty.SetValue(this.GetLabelColor(classTier));
    }

    /// <summary>
    /// A null brandId still builds a key: string concatenation turns a null int? into an empty
    /// string, giving "brand_".
    /// </summary>
    public NDataFilterItem(int? brandId)
    {
        this.IsBrandsFilterProperty.SetValue(true);
        this.ItemColorProperty.SetValue(Color.black);
        this.BrandIdProperty.SetValue(brandId);
        this.BrandName = ("brand_" + brandId).Localize();
    }

    /// <summary>
    /// Stores the enum's integer value as BrandId, so the localization key is "brand_" followed by
    /// that number, as for a numeric brand.
    /// </summary>
    public NDataFilterItem(TuningAtelier tuningAtelier)
    {
        this.IsBrandsFilterProperty.SetValue(true);
        this.ItemColorProperty.SetValue(Color.black);
        this.BrandIdProperty.SetValue((int)tuningAtelier);
        this.BrandName = ("brand_" + (int)tuningAtelier).Localize();
        this.TuningAtelier = new TuningAtelier?(tuningAtelier);
    }

    /// <summary>
    /// Chooses the label color in order. A FUN class gets a fixed opaque color whatever its tier.
    /// Otherwise, Tier.RACE gets a second fixed opaque color and every other tier gets white.
    /// </summary>
    private Color GetLabelColor(CarClassTier classTier)
    {
        bool flag = classTier.CarClass == EVTELIX.Network.Thrift.Model.CarClass.FUN;
        Color result;
        if (flag)
        {
            result = new Color(0.23529412f, 0.8980392f, 0.11372549f, 1f);
        }
        else
        {
            result = ((classTier.Tier == Tier.RACE) ? new Color(1f, 0.5647059f, 0.05882353f, 1f) : Color.white);
        }
        return result;
    }

    /// <summary>
    /// Selection state has a public setter, so the list can mark or clear items after construction.
    /// </summary>
    public bool Selected
    {
        get
        {
            return this.SelectedProperty.GetValue();
        }
        set
        {
            this.SelectedProperty.SetValue(value);
        }
    }

    public Property<bool> SelectedProperty
    {
        get
        {
            return this.privateSelectedProperty;
        }
    }

    protected readonly Property<bool> privateSelectedProperty = new Property<bool>();

    public bool IsBrandsFilter
    {
        get
        {
            return this.IsBrandsFilterProperty.GetValue();
        }
        set
        {
            this.IsBrandsFilterProperty.SetValue(value);
        }
    }

    public Property<bool> IsBrandsFilterProperty
    {
        get
        {
            return this.privateIsBrandsFilterProperty;
        }
    }

    protected readonly Property<bool> privateIsBrandsFilterProperty = new Property<bool>();

    /// <summary>
    /// Read-only here. Holds either a localized class name or, for label-only items, the display
    /// label.
    /// </summary>
    public string CarClass
    {
        get
        {
            return this.CarClassProperty.GetValue();
        }
    }

    public Property<string> CarClassProperty
    {
        get
        {
            return this.privateCarClassProperty;
        }
    }

    protected readonly Property<string> privateCarClassProperty = new Property<string>();

    public string CarTier
    {
        get
        {
            return this.CarTierProperty.GetValue();
        }
    }

    public Property<string> CarTierProperty
    {
        get
        {
            return this.privateCarTierProperty;
        }
    }

    protected readonly Property<string> privateCarTierProperty = new Property<string>();

    /// <summary>
    /// Only set by the class/tier constructor.
    /// </summary>
    public CarClassTier CarClassTier
    {
        get
        {
            return this.CarClassTierProperty.GetValue();
        }
    }

    public Property<CarClassTier> CarClassTierProperty
    {
        get
        {
            return this.privateCarClassTierProperty;
        }
    }

    protected readonly Property<CarClassTier> privateCarClassTierProperty = new Property<CarClassTier>();

    public Color ItemColor
    {
        get
        {
            return this.ItemColorProperty.GetValue();
        }
    }

    public Property<Color> ItemColorProperty
    {
        get
        {
            return this.privateItemColorProperty;
        }
    }

    protected readonly Property<Color> privateItemColorProperty = new Property<Color>();

    public Color LabelColor
    {
        get
        {
            return this.LabelColorProperty.GetValue();
        }
    }

    public Property<Color> LabelColorProperty
    {
        get
        {
            return this.privateLabelColorProperty;
        }
    }

    protected readonly Property<Color> privateLabelColorProperty = new Property<Color>();

    /// <summary>
    /// Set by the brand and atelier constructors, and may be null when the brand constructor
    /// receives null.
    /// </summary>
    public int? BrandId
    {
        get
        {
            return this.BrandIdProperty.GetValue();
        }
    }

    public Property<int?> BrandIdProperty
    {
        get
        {
            return this.privateBrandIdProperty;
        }
    }

    protected readonly Property<int?> privateBrandIdProperty = new Property<int?>();

    public string BrandName
    {
        get
        {
            return this.BrandNameProperty.GetValue();
        }
        set
        {
            this.BrandNameProperty.SetValue(value);
        }
    }

    public Property<string> BrandNameProperty
    {
        get
        {
            return this.privateBrandNameProperty;
        }
    }

    /// <summary>
    /// Starts as string.Empty, so class/tier and label items, which never assign BrandName, read an
    /// empty string.
    /// </summary>
    private readonly Property<string> privateBrandNameProperty = new Property<string>(string.Empty);
}

/// <summary>
/// Context whose two values are only assigned through their public setters; the constructor sets
/// nothing.
/// </summary>
public class NDataNotEnough : Context
{
    public NDataNotEnough()
    {
    }

    /// <summary>
    /// Kept as a string, so callers format the amount before assigning it.
    /// </summary>
    public string NeededMoney
    {
        get
        {
            return this.NeededMoneyProperty.GetValue();
        }
        set
        {
            this.NeededMoneyProperty.SetValue(value);
        }
    }

    public Property<string> NeededMoneyProperty
    {
        get
        {
            return this.privateNeededMoneyProperty;
        }
    }

    private readonly Property<string> privateNeededMoneyProperty = new Property<string>();

    public int Premium
    {
        get
        {
            return this.PremiumProperty.GetValue();
        }
        set
        {
            this.PremiumProperty.SetValue(value);
        }
    }

    public Property<int> PremiumProperty
    {
        get
        {
            return this.privatePremiumProperty;
        }
    }

    private readonly Property<int> privatePremiumProperty = new Property<int>();
}
