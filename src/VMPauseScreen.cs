/*
 * Pause screen that reuses the social screen with a fresh context and also opens a video link.
 */
using NDataSocialScreen = VMSocialScreenContext;
using UnityEngine;

public class VMPauseScreen : VMSocialScreen
{
	//
	//	Constructors
	//
	public VMPauseScreen()
	{
	}

	protected override void OnStart()
	{
		// The new context is set on the root before the base start runs.
		context = new NDataSocialScreen();
		RootContext.SetContext(context);
		base.OnStart();
	}

	protected override void OnShow()
	{
		uiManager.CloseLoading();
	}

	public void OpenYouTube()
	{
		// The help bubble is hidden first, and the link is opened from its callback.
		ThumzapBubbleShower.ForceHideBubble(() =>
		{
            Application.OpenURL("https://www.youtube.com/watch?v=dFnvwiuJGgI");
        });
	}
}
