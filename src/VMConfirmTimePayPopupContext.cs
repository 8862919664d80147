using EZData;

/// <summary>
/// The texts of the wait-or-pay popup: the time left until the timestamp, between two messages,
/// and the price that skips the wait.
/// </summary>
public class VMConfirmTimePayPopupContext : Context
{
	/// <summary>
	/// The fields are protected, so a subclass can reach the Property objects directly as well as
	/// through the public accessors.
	/// </summary>
	protected readonly Property<string> privateMessage1Property = new Property<string>();
	public Property<string> Message1Property
	{
		get { return privateMessage1Property; }
	}
	public string Message1
	{
		get { return Message1Property.GetValue(); }
		set { Message1Property.SetValue(value); }
	}

	/// <summary>
	/// The time left is held as ready text; whoever fills this context turns the timestamp into it.
	/// </summary>
	protected readonly Property<string> privateTimeLeftProperty = new Property<string>();
	public Property<string> TimeLeftProperty
	{
		get { return privateTimeLeftProperty; }
	}
	public string TimeLeft
	{
		get { return TimeLeftProperty.GetValue(); }
		set { TimeLeftProperty.SetValue(value); }
	}

	protected readonly Property<string> privateMessage2Property = new Property<string>();
	public Property<string> Message2Property
	{
		get { return privateMessage2Property; }
	}
	public string Message2
	{
		get { return Message2Property.GetValue(); }
		set { Message2Property.SetValue(value); }
	}

	protected readonly Property<string> privateButtonLabelProperty = new Property<string>();
	public Property<string> ButtonLabelProperty
	{
		get { return privateButtonLabelProperty; }
	}
	public string ButtonLabel
	{
		get { return ButtonLabelProperty.GetValue(); }
		set { ButtonLabelProperty.SetValue(value); }
	}

	/// <summary>
	/// Amount and PremiumAmount are two separate values; nothing here ties either one to the other
	/// or to ButtonLabel.
	/// </summary>
	protected readonly Property<int> privateAmountProperty = new Property<int>();
	public Property<int> AmountProperty
	{
		get { return privateAmountProperty; }
	}
	public int Amount
	{
		get { return AmountProperty.GetValue(); }
		set { AmountProperty.SetValue(value); }
	}

	protected readonly Property<int> privatePremiumAmountProperty = new Property<int>();
	public Property<int> PremiumAmountProperty
	{
		get { return privatePremiumAmountProperty; }
	}
	public int PremiumAmount
	{
		get { return PremiumAmountProperty.GetValue(); }
		set { PremiumAmountProperty.SetValue(value); }
	}
}
