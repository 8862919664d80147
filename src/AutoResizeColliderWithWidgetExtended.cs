/*
 * Fits the required BoxCollider to the drawn area of a UIWidget, in edit mode as well as play
 * mode. The widget comes from the inspector, or else from this GameObject. OnEnable fits the
 * collider at once, the "Resize" context menu refits it by hand, and Update refits it only when
 * the widget's width or height has changed since the last fit.
 */
using UnityEngine;

[ExecuteInEditMode()]
[RequireComponent(typeof(BoxCollider))]
public class AutoResizeColliderWithWidgetExtended : MonoBehaviour {

	#region Inspector variables
	
	[SerializeField] UIWidget widget;
	[SerializeField] float zOffset;
	[SerializeField] Vector2 sizeMultipliers = Vector2.one;
	[SerializeField] Vector2 positionOffset = Vector2.zero;
	
	#endregion
	
	#region Member variables
	
	BoxCollider boxCollider;
	/// <summary>
	/// Widget width and height recorded by the last Resize. Update compares against these values,
	/// so moving the widget or changing its pivot does not trigger a refit on its own.
	/// </summary>
	Vector2 previousFrameWidgetSize = Vector2.zero;
	
	#endregion
	
	#region Properties
	
	UIWidget Widget {
		get {
			if (widget == null) {
				widget = GetComponent<UIWidget>();
			}
			return widget;
		}
	}
	
	BoxCollider BoxCollider {
		get {
			if (boxCollider == null) {
				boxCollider = GetComponent<BoxCollider>();
			}
			return boxCollider;
		}
	}
	
	#endregion
	
	#region MonoBehaviour methods
	
	void OnEnable () {
		Resize();
	}
	
	void Update () {
		if (Widget == null || BoxCollider == null) {
			return;
		}
		
		if (Mathf.Abs(Widget.width - previousFrameWidgetSize.x) > Mathf.Epsilon
		|| Mathf.Abs(Widget.height - previousFrameWidgetSize.y) > Mathf.Epsilon) {
			Resize();
		}
	}
	
	[ContextMenu("Resize")]
	void Resize () {
		if (Widget == null || BoxCollider == null) {
			return;
		}
		
		previousFrameWidgetSize.x = Widget.width;
		previousFrameWidgetSize.y = Widget.height;
		
		// drawingDimensions holds left, bottom, right and top as x, y, z and w, in the widget's
		// local space.
		Vector4 drawingDimensions = Widget.drawingDimensions;
		
		// The center is the midpoint of the drawn rectangle, moved by the gap between the widget's
		// and this object's positions, each divided by its own lossy scale, plus positionOffset.
		// The z value is zOffset alone.
		BoxCollider.center = new Vector3(
			(drawingDimensions.x + drawingDimensions.z) * 0.5f + Widget.transform.position.x/Widget.transform.lossyScale.x - transform.position.x/transform.lossyScale.x + positionOffset.x,
			(drawingDimensions.y + drawingDimensions.w) * 0.5f + Widget.transform.position.y/Widget.transform.lossyScale.y - transform.position.y/transform.lossyScale.y + positionOffset.y,
			zOffset
		);
		// With two arguments the size's z is 0. For example, drawingDimensions (-50, -20, 50, 20)
		// with sizeMultipliers (1.2, 1) gives a size of (120, 40, 0).
		BoxCollider.size = new Vector3(
			(drawingDimensions.z - drawingDimensions.x) * sizeMultipliers.x,
			(drawingDimensions.w - drawingDimensions.y) * sizeMultipliers.y
		);
	}
	
	#endregion
}
