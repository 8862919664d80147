using UnityEngine;

/// <summary>
/// The frame that marks the item a gamepad or TV remote is on: it stands over the item, sized to
/// the item's widget (or to its collider, for items that ask for it), and hides when nothing is
/// highlighted. Also places the small icon of a gamepad button beside a widget.
/// </summary>
[RequireComponent(typeof(UIWidget))]
public class ButtonHighlighter : MonoBehaviour
{
	private UIWidget frame;

	private UIWidget Frame
	{
		get { return frame != null ? frame : (frame = GetComponent<UIWidget>()); }
	}

	/// <summary>
	/// Stands over the target, sized to its widget, or to its box collider when useCollider is set
	/// or it has no widget.
	/// </summary>
	public void Show(Transform target, bool useCollider)
	{
		var box = target.GetComponent<BoxCollider>();
		var widget = target.GetComponent<UIWidget>();
		Vector2 size;
		Vector3 center;
		if ((useCollider || widget == null) && box != null)
		{
			size = Vector2.Scale(box.size, target.lossyScale);
			center = target.TransformPoint(box.center);
		}
		else if (widget != null)
		{
			var corners = widget.worldCorners;
			size = corners[2] - corners[0];
			center = (corners[0] + corners[2]) / 2f;
		}
		else
		{
			size = Vector2.zero;
			center = target.position;
		}
		transform.position = center;
		var scale = transform.lossyScale;
		Frame.width = Mathf.RoundToInt(size.x / (scale.x != 0f ? scale.x : 1f));
		Frame.height = Mathf.RoundToInt(size.y / (scale.y != 0f ? scale.y : 1f));
		gameObject.SetActive(true);
	}

	public void Hide()
	{
		gameObject.SetActive(false);
	}

	/// <summary>
	/// Shows the named sprite at its own size with its centre on the widget's bottom-right corner.
	/// </summary>
	public static void SetHelpIconRightBottom(string spriteName, UISprite sprite, UIWidget widget)
	{
		sprite.spriteName = spriteName;
		sprite.MakePixelPerfect();
		sprite.transform.localPosition = widget.transform.InverseTransformPoint(widget.worldCorners[3]);
	}
}
