/*
 * Sets the UI camera clear flags on when a loading screen starts and off when it hides.
 */
using UnityEngine;

public class LoadingScreenBaseController : ScreenController
{
	protected override void OnStart()
	{
		uiManager.SetUICameraClearFlags(true);
	}

	protected override void OnHide()
	{
		uiManager.SetUICameraClearFlags(false);
	}
}
