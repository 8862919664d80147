using System;
using UnityEngine;

/// <summary>
/// Base of the older screens (ViewModelAbstract): they are shown and closed through the UIView on
/// the same object, which also holds their root layer.
/// </summary>
public abstract class DeprecatedScreenController : BaseScreenController
{
	private UIView view;

	public UIView View
	{
		get
		{
			if (view == null)
				view = GetComponent<UIView>();
			return view;
		}
	}

	public override UIManager.RootLayer Layer
	{
		get { return View != null ? View.Layer : UIManager.RootLayer.Main; }
	}

	public bool Shown
	{
		get { return View != null && View.Shown; }
	}

	public override bool IsShown
	{
		get { return Shown; }
	}

	public override bool Closing
	{
		get { return View != null && View.Closed; }
	}

	public override void CloseAny(Action onClosed)
	{
		if (View == null)
		{
			Destroy(gameObject);
			onClosed.FireEvent();
			return;
		}
		View.Close(delegate { onClosed.FireEvent(); });
	}
}
