/// <summary>
/// Holds a results state as property values: five prize slots, an int money amount, and flags for
/// no slots, a win, whether the event can be closed, no prizes, and a race result background. Each
/// Prize property is created holding its own new NDataUndergroundPrize, so Prize1 to Prize5 return
/// an object from the start that can be filled in place. The Prize accessors have no setter, so
/// replacing a slot takes Prize1Property through Prize5Property and SetValue. The slots are five
/// separate properties rather than a collection, so code that walks them must name each one. The
/// flags are independent of one another and of the prizes: setting NoPrizes does not empty any
/// slot, and setting Won does not change Money. RaceResultBackground is given false explicitly,
/// while the other flags and Money start at the property default. The class has no methods, so
/// every value is set from outside.
/// </summary>
internal class NDataUndergroundResults : EZData.Context
{
    private readonly EZData.Property<NDataUndergroundPrize> _privatePrize1Property = new EZData.Property<NDataUndergroundPrize>(new NDataUndergroundPrize());
    public EZData.Property<NDataUndergroundPrize> Prize1Property
    {
        get { return _privatePrize1Property; }
    }
    public NDataUndergroundPrize Prize1
    {
        get { return Prize1Property.GetValue(); }
    }

    private readonly EZData.Property<NDataUndergroundPrize> _privatePrize2Property = new EZData.Property<NDataUndergroundPrize>(new NDataUndergroundPrize());
    public EZData.Property<NDataUndergroundPrize> Prize2Property
    {
        get { return _privatePrize2Property; }
    }
    public NDataUndergroundPrize Prize2
    {
        get { return Prize2Property.GetValue(); }
    }

    private readonly EZData.Property<NDataUndergroundPrize> _privatePrize3Property = new EZData.Property<NDataUndergroundPrize>(new NDataUndergroundPrize());
    public EZData.Property<NDataUndergroundPrize> Prize3Property
    {
        get { return _privatePrize3Property; }
    }
    public NDataUndergroundPrize Prize3
    {
        get { return Prize3Property.GetValue(); }
    }

    private readonly EZData.Property<NDataUndergroundPrize> _privatePrize4Property = new EZData.Property<NDataUndergroundPrize>(new NDataUndergroundPrize());
    public EZData.Property<NDataUndergroundPrize> Prize4Property
    {
        get { return _privatePrize4Property; }
    }
    public NDataUndergroundPrize Prize4
    {
        get { return Prize4Property.GetValue(); }
    }

    private readonly EZData.Property<NDataUndergroundPrize> _privatePrize5Property = new EZData.Property<NDataUndergroundPrize>(new NDataUndergroundPrize());
    public EZData.Property<NDataUndergroundPrize> Prize5Property
    {
        get { return _privatePrize5Property; }
    }
    public NDataUndergroundPrize Prize5
    {
        get { return Prize5Property.GetValue(); }
    }

    private readonly EZData.Property<bool> _privateNoSlotsProperty = new EZData.Property<bool>();
    public EZData.Property<bool> NoSlotsProperty
    {
        get { return _privateNoSlotsProperty; }
    }
    public bool NoSlots
    {
        get { return NoSlotsProperty.GetValue(); }
        set { NoSlotsProperty.SetValue(value); }
    }

    private readonly EZData.Property<bool> _privateWonProperty = new EZData.Property<bool>();
    public EZData.Property<bool> WonProperty
    {
        get { return _privateWonProperty; }
    }
    public bool Won
    {
        get { return WonProperty.GetValue(); }
        set { WonProperty.SetValue(value); }
    }

    private readonly EZData.Property<int> _privateMoneyProperty = new EZData.Property<int>();
    public EZData.Property<int> MoneyProperty
    {
        get { return _privateMoneyProperty; }
    }
    public int Money
    {
        get { return MoneyProperty.GetValue(); }
        set { MoneyProperty.SetValue(value); }
    }

    private readonly EZData.Property<bool> _privateCanCloseEventProperty = new EZData.Property<bool>();
    public EZData.Property<bool> CanCloseEventProperty
    {
        get { return _privateCanCloseEventProperty; }
    }
    public bool CanCloseEvent
    {
        get { return CanCloseEventProperty.GetValue(); }
        set { CanCloseEventProperty.SetValue(value); }
    }

    private readonly EZData.Property<bool> _privateNoPrizesProperty = new EZData.Property<bool>();
    public EZData.Property<bool> NoPrizesProperty
    {
        get { return _privateNoPrizesProperty; }
    }
    public bool NoPrizes
    {
        get { return NoPrizesProperty.GetValue(); }
        set { NoPrizesProperty.SetValue(value); }
    }

    private readonly EZData.Property<bool> _privateRaceResultBackgroundProperty = new EZData.Property<bool>(false);
    public EZData.Property<bool> RaceResultBackgroundProperty
    {
        get { return _privateRaceResultBackgroundProperty; }
    }
    public bool RaceResultBackground
    {
        get { return RaceResultBackgroundProperty.GetValue(); }
        set { RaceResultBackgroundProperty.SetValue(value); }
    }
}
