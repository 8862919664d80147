/*
 * Holds bindable data: four NDataPremiumLot entries, a background texture and a billing flag.
 */
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

using EZData;

public class VMBuyCurrencyContext : Context
{
	/// <summary>
	/// Each lot is a VariableContext wrapped around its own new NDataPremiumLot. Lot1 to Lot4 only
	/// read Value, so a lot is changed through its LotNProperty.
	/// </summary>
	private readonly VariableContext<NDataPremiumLot> privateLot1Property = new VariableContext<NDataPremiumLot>(new NDataPremiumLot());
	private readonly VariableContext<NDataPremiumLot> privateLot2Property = new VariableContext<NDataPremiumLot>(new NDataPremiumLot());
	private readonly VariableContext<NDataPremiumLot> privateLot3Property = new VariableContext<NDataPremiumLot>(new NDataPremiumLot());
	private readonly VariableContext<NDataPremiumLot> privateLot4Property = new VariableContext<NDataPremiumLot>(new NDataPremiumLot());
	/// <summary>
	/// Background has no public setter, so the texture is assigned through BackgroundProperty or,
	/// from a subclass, this protected field.
	/// </summary>
	protected readonly Property<UnityEngine.Texture2D> privateBackgroundProperty = new Property<UnityEngine.Texture2D>();

	/// <summary>
	/// Created with true, so BillingProcessing reads true until something clears it.
	/// </summary>
	private readonly Property<bool> _privateBillingProcessingProperty = new Property<bool>(true);

    public VariableContext<NDataPremiumLot> Lot1Property
	{
		get { return privateLot1Property; }
	}
	
	public NDataPremiumLot Lot1
	{
		get { return Lot1Property.Value; }
	}
	
    public VariableContext<NDataPremiumLot> Lot2Property
	{
		get { return privateLot2Property; }
	}
	
	public NDataPremiumLot Lot2
	{
		get { return Lot2Property.Value; }
	}
	
    public VariableContext<NDataPremiumLot> Lot3Property
	{
		get { return privateLot3Property; }
	}
	
	public NDataPremiumLot Lot3
	{
		get { return Lot3Property.Value; }
	}
	
	public VariableContext<NDataPremiumLot> Lot4Property
	{
		get { return privateLot4Property; }
	}
	
	public NDataPremiumLot Lot4
	{
		get { return Lot4Property.Value; }
	}

	public Property<UnityEngine.Texture2D> BackgroundProperty
	{
		get { return privateBackgroundProperty; }
	}
	
	public UnityEngine.Texture2D Background
	{
		get { return BackgroundProperty.GetValue(); }
	}	
	
	public Property<bool> BillingProcessingProperty
	{
		get { return _privateBillingProcessingProperty; }
	}

	public bool BillingProcessing
	{
		get { return BillingProcessingProperty.GetValue(); }
		set { BillingProcessingProperty.SetValue(value, true); }
	}
}
