/*
 * Shows a tutorial popup with a text, placed either under a parent at its local origin or at a
 * world XY position, with the default arrow visible. ShowHorizontalArrow swaps in a horizontal
 * arrow that follows a pivot transform. Update repeats the placement every frame, so the arrow
 * tracks a moving pivot and the popup body is pushed toward the screen's center.
 */
using UnityEngine;
using UnityEngine.Assertions;

public class UpgradeTutorialView : MonoBehaviour {
	[Inject]
	private UIManager		uiManager;

	[SerializeField]
	private UISprite		backgroundSprite;

	[SerializeField]
	private UILabel			infoLabel;

	[SerializeField]
	private Transform		arrowContainer;

	[SerializeField]
	private Transform		horizontalArrowContainer;

	[SerializeField]
	private Transform		popupContainer;

	[SerializeField]
	private float			horizontalArrowEdge;

	private Transform		horizontalArrowPivot;
	private Vector2			shift;

	public float Width {
		get { return backgroundSprite.width; }
	}

	public float Height {
		get { return backgroundSprite.height; }
	}

	public void Show(Transform parent, string text) {
		transform.SetParent(parent);
		transform.SetLocalXPos(0);
		transform.SetLocalYPos(0);
		Show(text);
	}

	public void Show(float xPos, float yPos, string text) {
		transform.SetWorldXYPos(xPos, yPos);
		Show(text);
	}

	private void Show(string text) {
		// Injected here so that both public overloads have uiManager before any positioning runs.
		this.Inject();
		gameObject.SetActive(true);
		if (arrowContainer != null) {
			arrowContainer.gameObject.SetActive(true);
		}
		if (horizontalArrowContainer != null) {
			// Clearing the pivot stops Update from moving an arrow left over from an earlier show.
			horizontalArrowPivot = null;
			horizontalArrowContainer.gameObject.SetActive(false);
		}
		if (popupContainer != null) {
			popupContainer.localPosition = Vector3.zero;
		}
		infoLabel.text = text;
	}

	public void ShowHorizontalArrow(Transform horizontalArrowPivot, Vector2 localPositionShift) {
		shift = localPositionShift;
		this.horizontalArrowPivot = horizontalArrowPivot;
		if (arrowContainer != null) {
			arrowContainer.gameObject.SetActive(false);
		}
		horizontalArrowContainer.gameObject.SetActive(true);
		UpdateHorizontalArrowPosition();
	}

	private void UpdateHorizontalArrowPosition() {
		if (horizontalArrowPivot == null || !horizontalArrowContainer.gameObject.activeSelf) {
			return;
		}

		horizontalArrowContainer.transform.SetWorldXYPos(horizontalArrowPivot.position.x, horizontalArrowPivot.position.y);
		// The shift is subtracted in local space, so a shift of (10, 0) puts the arrow 10 units
		// left of the pivot.
		horizontalArrowContainer.transform.SetLocalXPos(horizontalArrowContainer.transform.localPosition.x - shift.x);
		horizontalArrowContainer.transform.SetLocalYPos(horizontalArrowContainer.transform.localPosition.y - shift.y);

		if (popupContainer == null) {
			return;
		}

		var scale = popupContainer.lossyScale.x;
		var screenPos = uiManager.Camera.WorldToScreenPoint(horizontalArrowContainer.position);
		float pos = horizontalArrowContainer.position.x;
		// With a background 400 wide, horizontalArrowEdge 50 and scale 0.01, edge is (200 - 50) *
		// 0.01 = 1.5 world units. This leaves the arrow 50 pixels inside the popup's side.
		float edge = (backgroundSprite.width / 2f - horizontalArrowEdge) * scale;
		if (screenPos.x < Screen.width / 2f) {
			pos += edge;
		}
		else {
			pos -= edge;
		}
		popupContainer.SetWorldXPos(pos);
	}

	void Update() {
		UpdateHorizontalArrowPosition();
	}

	public void Hide() {
		gameObject.SetActive(false);
	}
}
