using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Helpers for NGUI widgets.
/// </summary>
public static class UIExtensions
{
	/// <summary>
	/// Whether all four corners of the widget lie inside the panel's visible area.
	/// </summary>
	public static bool FitInPanel(this UIWidget widget, UIPanel panel)
	{
		if (widget == null || panel == null)
		{
			return false;
		}
		foreach (var corner in widget.worldCorners)
		{
			if (!panel.IsVisible(corner))
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Whether a rect in the panel's own space (x and y its centre, z its height, w its width)
	/// overlaps the panel's visible area grown by the given factor around its centre.
	/// </summary>
	public static bool Intersects(this UIPanel panel, Vector4 bounds, float panelSizeCoefficient)
	{
		var region = panel.finalClipRegion;
		var halfWidth = region.z * panelSizeCoefficient / 2f;
		var halfHeight = region.w * panelSizeCoefficient / 2f;
		return Mathf.Abs(bounds.x - region.x) <= halfWidth + bounds.w / 2f
			&& Mathf.Abs(bounds.y - region.y) <= halfHeight + bounds.z / 2f;
	}

	/// <summary>
	/// Whether the object's rectangle lies wholly inside the scroll view's visible area.
	/// </summary>
	public static bool ContainsObject(this ScrollRect scroll, Transform target)
	{
		var targetRect = target as RectTransform;
		if (targetRect == null)
		{
			return false;
		}
		var view = scroll.viewport != null ? scroll.viewport : (RectTransform)scroll.transform;
		var viewCorners = new Vector3[4];
		var targetCorners = new Vector3[4];
		view.GetWorldCorners(viewCorners);
		targetRect.GetWorldCorners(targetCorners);
		return targetCorners[0].x >= viewCorners[0].x && targetCorners[2].x <= viewCorners[2].x
			&& targetCorners[0].y >= viewCorners[0].y && targetCorners[2].y <= viewCorners[2].y;
	}
}
