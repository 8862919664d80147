/*
 * Base context holding a money string and a premium amount, extended by
 * VMCarConvertNotEnoughContext and VMNotEnoughFundsAndConsumablesContext.
 */
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

using EZData;

public class VMNotEnoughContext : Context
{
    private readonly Property<string> privateNeededMoneyProperty = new Property<string>();
    private readonly Property<int> privatePremiumProperty = new Property<int>();

    public Property<string> NeededMoneyProperty
    {
        get { return privateNeededMoneyProperty; }
    }

    /// <summary>
    /// Holds text rather than a number, so callers format the amount first, as
    /// VMCarConvertNotEnough does with Price.Format.
    /// </summary>
    public string NeededMoney
    {
        get { return NeededMoneyProperty.GetValue(); }
        set { NeededMoneyProperty.SetValue(value, true); }
    }
    
    public Property<int> PremiumProperty
    {
        get { return privatePremiumProperty; }
    }
    
    /// <summary>
    /// An integer amount, written by VMCarConvertNotEnough from required.PremiumAmount.
    /// </summary>
    public int Premium
    {
        get { return PremiumProperty.GetValue(); }
        set { PremiumProperty.SetValue(value, true); }
    }
}
