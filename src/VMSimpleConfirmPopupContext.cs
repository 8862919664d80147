using EZData;

/// <summary>
/// The question of a two-button popup and the labels of its buttons, localized.
/// </summary>
public class VMSimpleConfirmPopupContext : Context
{
	/// <summary>
	/// Only texts are held here; what each button does is not part of this context.
	/// </summary>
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

	protected readonly Property<string> privatePositiveLabelProperty = new Property<string>();
	public Property<string> PositiveLabelProperty
	{
		get { return privatePositiveLabelProperty; }
	}
	public string PositiveLabel
	{
		get { return PositiveLabelProperty.GetValue(); }
		set { PositiveLabelProperty.SetValue(value); }
	}

	protected readonly Property<string> privateNegativeLabelProperty = new Property<string>();
	public Property<string> NegativeLabelProperty
	{
		get { return privateNegativeLabelProperty; }
	}
	public string NegativeLabel
	{
		get { return NegativeLabelProperty.GetValue(); }
		set { NegativeLabelProperty.SetValue(value); }
	}
}
