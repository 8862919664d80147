/// <summary>
/// Holds one prize slot as property values: a card number, a type that starts at 0, an
/// NDataMarketItem inventory item, and strings for a consumable, a booster with its name and
/// description, and a lock icon. Id is a plain public field, not a property, so it has no property
/// object behind it. Card and LockIcon have getters only, and nothing in this class sets them, so
/// their values change only through the public CardProperty and LockIconProperty objects. Type is
/// given 0 explicitly, while the other properties start at the property default. The class has no
/// methods; NDataUndergroundResults creates five of these as its prize slots.
/// </summary>
internal class NDataUndergroundPrize : EZData.Context
{
    public int Id;

    private readonly EZData.Property<int> _privateCardProperty = new EZData.Property<int>();
    public EZData.Property<int> CardProperty
    {
        get { return _privateCardProperty; }
    }
    public int Card
    {
        get { return CardProperty.GetValue(); }
    }

    private readonly EZData.Property<int> _privateTypeProperty = new EZData.Property<int>(0);
    public EZData.Property<int> TypeProperty
    {
        get { return _privateTypeProperty; }
    }
    public int Type
    {
        get { return TypeProperty.GetValue(); }
        set { TypeProperty.SetValue(value); }
    }

    private readonly EZData.Property<NDataMarketItem> _privateInventoryItemProperty = new EZData.Property<NDataMarketItem>();
    public EZData.Property<NDataMarketItem> InventoryItemProperty
    {
        get { return _privateInventoryItemProperty; }
    }
    public NDataMarketItem InventoryItem
    {
        get { return InventoryItemProperty.GetValue(); }
        set { InventoryItemProperty.SetValue(value); }
    }

    private readonly EZData.Property<string> _privateConsumableProperty = new EZData.Property<string>();
    public EZData.Property<string> ConsumableProperty
    {
        get { return _privateConsumableProperty; }
    }
    public string Consumable
    {
        get { return ConsumableProperty.GetValue(); }
        set { ConsumableProperty.SetValue(value); }
    }

    private readonly EZData.Property<string> _privateBoosterProperty = new EZData.Property<string>();
    public EZData.Property<string> BoosterProperty
    {
        get { return _privateBoosterProperty; }
    }
    public string Booster
    {
        get { return BoosterProperty.GetValue(); }
        set { BoosterProperty.SetValue(value); }
    }

    private readonly EZData.Property<string> _privateBoosterNameProperty = new EZData.Property<string>();
    public EZData.Property<string> BoosterNameProperty
    {
        get { return _privateBoosterNameProperty; }
    }
    public string BoosterName
    {
        get { return BoosterNameProperty.GetValue(); }
        set { BoosterNameProperty.SetValue(value); }
    }

    private readonly EZData.Property<string> _privateBoosterDescProperty = new EZData.Property<string>();
    public EZData.Property<string> BoosterDescProperty
    {
        get { return _privateBoosterDescProperty; }
    }
    public string BoosterDesc
    {
        get { return BoosterDescProperty.GetValue(); }
        set { BoosterDescProperty.SetValue(value); }
    }

    private readonly EZData.Property<string> _privateLockIconProperty = new EZData.Property<string>();
    public EZData.Property<string> LockIconProperty
    {
        get { return _privateLockIconProperty; }
    }
    public string LockIcon
    {
        get { return LockIconProperty.GetValue(); }
    }
}
