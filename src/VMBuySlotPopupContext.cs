using EZData;

/// <summary>
/// The texts of the buy-a-slot popup: what is bought and its price in gold.
/// </summary>
public class VMBuySlotPopupContext : Context
{
	protected readonly Property<string> privateMessageProperty = new Property<string>();
	public Property<string> MessageProperty
	{
		get { return privateMessageProperty; }
	}
	public string Message
	{
		get { return MessageProperty.GetValue(); }
		set { MessageProperty.SetValue(value); }
	}

	protected readonly Property<int> privatePremiumPriceProperty = new Property<int>();
	public Property<int> PremiumPriceProperty
	{
		get { return privatePremiumPriceProperty; }
	}
	public int PremiumPrice
	{
		get { return PremiumPriceProperty.GetValue(); }
		set { PremiumPriceProperty.SetValue(value); }
	}
}
