using EZData;

/// <summary>
/// The message of a one-button popup and the label of its button, localized.
/// </summary>
public class VMSimpleMessagePopupContext : Context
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
	/// Besides the message and the button label, the popup also takes a title.
	/// </summary>
	protected readonly Property<string> privateTitleProperty = new Property<string>();
	public Property<string> TitleProperty
	{
		get { return privateTitleProperty; }
	}
	public string Title
	{
		get { return TitleProperty.GetValue(); }
		set { TitleProperty.SetValue(value); }
	}
}
