/*
 * Moves a slider bar to the vertical point where the screen was tapped, converting the tap from
 * screen pixels into the bar's local space.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class ColorPickerSliderTapReceiver : MonoBehaviour
{
	[SerializeField]
	private Transform barTransform;

	private void OnClick()
	{
		float y = ScreenYPositionToLocalYPosition(UICamera.lastTouchPosition.y);
		barTransform.SetLocalYPos(y);
	}

	private float ScreenYPositionToLocalYPosition(float yInput)
	{
		// Scales pixels to a 1920-wide layout; on a 960-pixel-wide screen scale is 2, so a tap at
		// y 100 becomes 200 before the ancestor offsets and the half-height shift.
		float scale = 1920f / Screen.width;
		float y = yInput * scale;
		Transform transform = base.transform;
		while (!transform.HasComponent<ViewModelAbstract>())
		{
			y -= transform.localPosition.y;
			transform = transform.parent;
			if (transform == null)
			{
				break;
			}
		}
		return y - Screen.height * scale / 2f;
	}
}
