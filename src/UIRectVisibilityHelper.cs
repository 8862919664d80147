using UnityEngine;

/// <summary>
/// Shows and hides NGUI rects by their alpha, leaving the objects active, so layouts and bindings
/// under them keep running.
/// </summary>
public static class UIRectVisibilityHelper
{
	/// <summary>
	/// A null rect is ignored. Visible sets the alpha to 1 and hidden to 0.
	/// </summary>
	public static void SetVisibility(this UIRect rect, bool visible)
	{
		SetVisibility(rect, visible, true);
	}

	/// <summary>
	/// With updateColliders, the colliders under the rect are enabled only while it is visible, so a
	/// hidden rect takes no presses.
	/// </summary>
	public static void SetVisibility(this UIRect rect, bool visible, bool updateColliders)
	{
		if (rect == null)
		{
			return;
		}
		rect.alpha = visible ? 1f : 0f;
		if (updateColliders)
		{
			foreach (var collider in rect.GetComponentsInChildren<Collider>(true))
			{
				collider.enabled = visible;
			}
		}
	}

	/// <summary>
	/// A rect counts as shown while its own alpha is above zero; a null rect is not shown.
	/// </summary>
	public static bool GetVisibility(this UIRect rect)
	{
		return rect != null && rect.alpha > 0f;
	}
}
