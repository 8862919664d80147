#pragma warning disable 1570

using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Snaps by moving a content's anchoredPosition so that a chosen point lines up with a matching
/// point of the mask or scroll view, only along the sensor axis.
/// </summary>
public static class SnapExtensions {

	#region SET ME

	public static bool LogEnabled = false;

	//Vector2.zero disables vertical snapping
	public static Vector2 VerticalSensor = Vector2.up;

	//Vector2.zero disables horizontal snapping
	public static Vector2 HorizontalSensor = Vector2.right;

	#endregion

	#region Definitions: MASK - CONTENT

	//Left corner of The UI scroll rect Mask
	public static void SnapRectMin(this RectTransform maskRect, RectTransform contentRect, Vector2 axisSensor) {
		// Moves contentRect directly, with no clamping and no velocity reset, unlike tile
		// snapping.
		maskRect.SnapRect(maskRect.rect.min, contentRect, contentRect.rect.min, axisSensor);
	}

	//Right corner of The UI scroll rect Mask
	public static void SnapRectMax(this RectTransform maskRect, RectTransform contentRect, Vector2 axisSensor) {
		maskRect.SnapRect(maskRect.rect.max, contentRect, contentRect.rect.max, axisSensor);
	}

	//Center of The UI scroll rect Mask
	public static void SnapRectCenter(
		this RectTransform maskRect,
		RectTransform contentRect,
		Vector2 axisSensor) {
		maskRect.SnapRect(maskRect.rect.center, contentRect, contentRect.rect.center, axisSensor);
	}

	#endregion

	#region Definitions: TILES - SCROLL

	//Left corner min edge related ScrollRect
	public static void SnapTileMin(this ScrollRect scroll, RectTransform tile) {
		RectTransform scrollRect = scroll.GetComponent<RectTransform>();
		SnapScroll(scroll, scrollRect, scrollRect.rect.min, tile, tile.rect.min);
	}

	//Right corner max edge related ScrollRect
	public static void SnapTileMax(this ScrollRect scroll, RectTransform tile) {
		RectTransform scrollRect = scroll.GetComponent<RectTransform>();
		SnapScroll(scroll, scrollRect, scrollRect.rect.max, tile, tile.rect.max);
	}

	//Center of Tile related Center of ScrollRect
	public static void SnapTileCenter(this ScrollRect scroll, RectTransform tile) {
		var scrollRect = scroll.GetComponent<RectTransform>();
		SnapScroll(scroll, scrollRect, scrollRect.rect.center, tile, tile.rect.center);
	}

	#endregion

	#region Scroll Boundaries and Handling

	//Returns the snapping sensor for the scroll axis
	public static Vector2 AxisSensor(this ScrollRect scroll) {
		// Picks the axis from scroll.vertical alone, so a view that scrolls both ways snaps
		// vertically.
		return scroll.vertical ? VerticalSensor : HorizontalSensor;
	}

	public static Vector2 AxisSensor(this ScrollRect scroll, Vector2 v) {
		// The sensor acts as a per-axis multiplier. For example, with the vertical default (0,1),
		// the vector (3,4) becomes (0,4).
		return Vector2.Scale(scroll.vertical ? VerticalSensor : HorizontalSensor, v);
	}

	public static Vector2 InverseAxisSensor(this ScrollRect scroll, Vector2 v) {
		return Vector2.Scale(scroll.vertical ? HorizontalSensor : VerticalSensor, v);
	}

	//Vector component along the scroll axis
	public static float CoordinateSensor(this ScrollRect scroll, Vector2 raw) {
		return scroll.vertical ? raw.y : raw.x;
	}

	#endregion

	#region Sensitive Snapping Logics Implemetation

	private static void SnapScroll(ScrollRect scroll,
								   RectTransform scrollRect,
								   Vector2 scrollPoint,
								   RectTransform tile,
								   Vector2 tilePoint) {
		// Zeroing velocity stops ScrollRect inertia from carrying the content away from the
		// snapped position.
		scroll.velocity = Vector2.zero;

		//Tile point in world coordinates
		Vector2 scrollWorldAnchor = tile.TransformPoint(tilePoint);
		//Point of scroll rect that will snap tile point
		Vector2 tileWorldAnchor = scrollRect.TransformPoint(scrollPoint);

		//Make them coincide
		Vector2 anchorOffset = tileWorldAnchor - scrollWorldAnchor;

		//world offset in scroll rect space
		Vector2 moveToZero = scrollRect.InverseTransformVector(anchorOffset);

		//snap only along the scroll axis
		Vector2 projectedAnchorOffset = scroll.AxisSensor(moveToZero);

		Vector2 rootPoint = scroll.content.anchoredPosition + projectedAnchorOffset;

		// Clamping keeps the content edges from being pulled inside the view.
		scroll.content.anchoredPosition =
			scroll.ClampContentPositionInScrollBounds(scrollRect, rootPoint);
	}

	/// <summary>
	/// Clamps only the scroll-axis component to the range where the content still covers the view.
	/// </summary>
	public static Vector2 ClampContentPositionInScrollBounds(this ScrollRect scroll,
															 RectTransform scrollRect,
															 Vector2 position) {
		Vector2 axisSensor = scroll.AxisSensor();

		RectTransform content = scroll.content;

		float contentHostMagnitude = scroll.AxisSensor(scrollRect.rect.size).magnitude;
		float contentSizeMagnitude = scroll.AxisSensor(scroll.content.rect.size).magnitude;

		//Content smaller than mask: reset position along the scroll axis
		if (contentSizeMagnitude < contentHostMagnitude) {
			// When the content is shorter than the view, only the scroll-axis component is zeroed.
			// For example, vertically, (5,120) becomes (5,0).
			return position - Vector2.Scale(position, axisSensor);
		}

		//Bound for aligning content min with mask min
		Vector2 newLow;
		{
			Vector3 dynamicBoundPoint = scrollRect.TransformPoint(scrollRect.rect.min);

			Vector3 staticBoundPoint = content.TransformPoint(content.rect.min);

			Vector3 worldOffset = dynamicBoundPoint - staticBoundPoint;

			Vector2 contentPoint = content.InverseTransformVector(worldOffset);

			contentPoint = scroll.AxisSensor(contentPoint);

			newLow = contentPoint + content.anchoredPosition;
		}

		//Bound for aligning content max with mask max
		Vector2 newMax;
		{
			Vector3 dynamicBoundPoint = scrollRect.TransformPoint(scrollRect.rect.max);
			Vector3 staticBoundPoint = content.TransformPoint(content.rect.max);

			Vector3 worldOffset = dynamicBoundPoint - staticBoundPoint;
			Vector2 contentPoint = content.InverseTransformVector(worldOffset);
			contentPoint = scroll.AxisSensor(contentPoint);

			newMax = contentPoint + content.anchoredPosition;
		}

		Vector2 newPosition;
		{
			float first = scroll.CoordinateSensor(newLow);
			float second = scroll.CoordinateSensor(newMax);

			// Which bound is larger depends on pivots and axis direction, so both are ordered here
			// before clamping.
			float low = Mathf.Min(first, second);
			float max = Mathf.Max(first, second);

			float value = scroll.CoordinateSensor(position);

			//Content bounds collision detection
			value = Mathf.Clamp(value, low, max);

			Vector2 valumeAlongAxisSensor = scroll.AxisSensor(new Vector2(value, value));

			//Keep the other axis component unchanged
			Vector2 inverseAxisSensor = scroll.InverseAxisSensor(position);

			newPosition = valumeAlongAxisSensor + inverseAxisSensor;
		}

		return newPosition;
	}

	#endregion

	#region Snapping

	private static void SnapRect(this RectTransform maskRect,
								 Vector2 maskEdge,
								 RectTransform contentRect,
								 Vector2 contentEdge,
								 Vector2 axisSensor)
	 {
		Vector3 contentWorld = contentRect.TransformPoint(contentEdge);
		Vector3 maskWorldEdge = maskRect.TransformPoint(maskEdge);
		//extract world offset
		Vector2 worldOffset = maskWorldEdge - contentWorld;
		//World offset in content axis
		Vector2 localOffset = contentRect.InverseTransformVector(worldOffset);
		//snapping to only y or x axis
		localOffset = Vector2.Scale(localOffset, axisSensor);
		Vector2 position = contentRect.anchoredPosition + localOffset;

		contentRect.anchoredPosition = position;
	}

	#endregion
}
