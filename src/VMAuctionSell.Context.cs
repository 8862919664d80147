/// <summary>
/// Exposes two bindable values for an auction sell screen: the price, a variable context holding an
/// NDataIntValue that starts at its default, and a Sell-button flag that starts true. Both wrappers
/// read and write through their backing property, and setting EnableSellButton passes notify: true
/// so bound listeners hear the change.
/// </summary>
public class VMAuctionSellContext : EZData.Context
{
    private readonly EZData.VariableContext<NDataIntValue> privateValuePriceProperty = new EZData.VariableContext<NDataIntValue>(default(NDataIntValue));
    /// <summary>
    /// Auction price value.
    /// </summary>
    public EZData.VariableContext<NDataIntValue> ValuePriceProperty
    {
        get
        {
            return this.privateValuePriceProperty;
        }
    }

    public NDataIntValue ValuePrice
    {
        get
        {
            return this.ValuePriceProperty.Value;
        }

        set
        {
            this.ValuePriceProperty.Value = value;
        }
    }

    protected readonly EZData.Property<bool> privateEnableSellButtonProperty = new EZData.Property<bool>(true);
    /// <summary>
    /// Whether the Sell button is enabled.
    /// </summary>
    public EZData.Property<bool> EnableSellButtonProperty
    {
        get
        {
            return this.privateEnableSellButtonProperty;
        }
    }

    public bool EnableSellButton
    {
        get
        {
            return this.EnableSellButtonProperty.GetValue();
        }

        set
        {
            this.EnableSellButtonProperty.SetValue(value, notify: true);
        }
    }

}
