using UnityEngine;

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
}
