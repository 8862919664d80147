/*
 * Extends the shared not-enough context with consumable rows and a flag for missing money.
 * VMCarConvertNotEnough fills both in its InitContext.
 */
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

using EZData;

public class VMCarConvertNotEnoughContext : VMNotEnoughContext
{
    private readonly Collection<NDataContextConsumable> _privateConsumables = new Collection<NDataContextConsumable>(false);
    private readonly Property<bool> _privateMoneyNeededProperty = new Property<bool>();

    public Collection<NDataContextConsumable> Consumables
    {
        get { return _privateConsumables; }
    }

    public Property<bool> MoneyNeededProperty
    {
        get { return _privateMoneyNeededProperty; }
    }

    public bool MoneyNeeded
    {
        get { return MoneyNeededProperty.GetValue(); }
        set { MoneyNeededProperty.SetValue(value, true); }
    }
}
