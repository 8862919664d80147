using System;
using UnityEngine;

/// <summary>
/// Lies on a root layer of the UI and tells the screens in it whether the layer is shown. Hiding a
/// layer hides every screen in it at once without closing them.
/// </summary>
public class RootLayerVisibility : MonoBehaviour
{
	public event Action OnShown;
	public event Action OnHidden;

	private bool visible = true;

	public bool Visible
	{
		get { return visible; }
	}

	public void Show()
	{
		if (visible)
			return;
		visible = true;
		gameObject.SetActive(true);
		OnShown.FireEvent();
	}

	public void Hide()
	{
		if (!visible)
			return;
		visible = false;
		gameObject.SetActive(false);
		OnHidden.FireEvent();
	}
}
