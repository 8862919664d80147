/*
 * Closes the view with a null argument on both the UI back event and the hardware back button.
 */
using System;

using EVTELIX;

using UnityEngine;

using Object = UnityEngine.Object;


public class VMCarPreviewCustomization : ViewModelAbstract
{
	protected override void OnBackEvent()
	{
		View.Close(null);
	}

	protected override void OnHardwareBackEvent()
	{
		OnBackEvent( );
	}
}
