/// <summary>
/// The reason a disabled NoBindingButton gives when pressed, in an alert.
/// </summary>
public partial class NoBindingButton
{
	private string lockedLabel;

	/// <summary>
	/// As SetEnabled(value); a press while disabled then shows lockedLabel (a localization key)
	/// in an alert. A null or empty label shows nothing.
	/// </summary>
	public void SetEnabled(bool value, string lockedLabel)
	{
		this.lockedLabel = lockedLabel;
		SetEnabled(value);
	}

	partial void OnDisabledPress()
	{
		if (!string.IsNullOrEmpty(lockedLabel))
		{
			DependencyInjector.Resolve<UIManager>().Alert.Message(lockedLabel);
		}
	}
}
