using UnityEngine;

/// <summary>
/// A screen with the social corner: the Google Play Games buttons of its context
/// (VMSocialScreenContext) and the help bubble. A screen sets its context before the base start,
/// which fills the sign-in state.
/// </summary>
public abstract class VMSocialScreen : VMHistoryAware
{
	[SerializeField]
	private ThumzapBubbleShower thumzapBubbleShower;

	protected VMSocialScreenContext context;

	protected ThumzapBubbleShower ThumzapBubbleShower
	{
		get { return thumzapBubbleShower; }
	}

	/// <summary>
	/// Google Play Games is offered on Android only; nobody is signed in to it until its own
	/// sign-in says so.
	/// </summary>
	protected override void OnStart()
	{
		if (context != null)
		{
			context.GPGSPossible = Application.platform == RuntimePlatform.Android;
			context.GPGSActive = false;
		}
		base.OnStart();
	}
}
