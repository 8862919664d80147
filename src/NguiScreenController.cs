/// <summary>
/// A screen built of NGUI widgets; it may put a button of its own on the top panel, with a count
/// of news on it.
/// </summary>
public abstract class NguiScreenController : ScreenController
{
	[Inject]
	protected SystemTools system;

	/// <summary>
	/// The same system tools, under the name some screens read.
	/// </summary>
	[Inject]
	protected SystemTools systemTools;

	public virtual bool HasTopPanelCustomButton
	{
		get { return false; }
	}

	public virtual int TopPanelCustomButtonNotificationCount
	{
		get { return 0; }
	}
}
