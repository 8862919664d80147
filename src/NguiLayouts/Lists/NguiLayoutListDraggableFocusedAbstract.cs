/*
 * Extends the draggable list with scrolling the provider's FocusIndex element to the panel middle.
 * Focus arms a one-shot trigger. On a later frame, CheckFocus turns that trigger into active
 * focusing only if the list overflows and the element is not fully visible. ProcessFocus then
 * moves the list toward the center until it is close, and raises OnFocused. Dragging cancels
 * focusing.
 */
using System;
using NguiLayouts.Lists;
using UnityEngine;

namespace NguiLayouts.Lists {
	public abstract class NguiLayoutListDraggableFocusedAbstract : NguiLayoutListDraggableAbstract {
		#region Inspector variables
		[SerializeField]
		protected bool EnableFocusOnElement = true;
		#endregion


		#region Nonserialized variables
		private bool focusTrigger;
		private bool focusing;
		#endregion


		#region Events
		public event Action<NguiLayoutListsElement> OnFocused;
		#endregion


		#region OnInitialize
		protected override void OnInitialized() {
			// Replaces the base initialization without calling it, and enables selection.
			AllowSelection = true;
		}
		#endregion


		#region Overrides
		protected override void OnUpdate(float deltaTime) {
			if (Dragging) {
				focusing = false;
			}

			if (!Dragging && EnableSpringAndMomentum && ValidCheck()) {
				// After the first move, spring takes precedence over focus. Before it, focus is
				// checked first and a fitting list always springs. Momentum runs only when neither
				// applies.
				if (FirstMoveDone) {
					if (IsNeedSpring()) {
						focusing = false;
						ProcessSpring(deltaTime);
					} else {
						CheckFocus();
						if (focusing) {
							ProcessFocus(deltaTime);
						} else {
							ProcessMomentum(deltaTime);
						}
					}
				} else {
					CheckFocus();
					if (IsListFitInPanel()) {
						ProcessSpring(deltaTime);
						focusing = false;
					} else if (focusing) {
						ProcessFocus(deltaTime);
					} else if (IsNeedSpring()) {
						ProcessSpring(deltaTime);
					} else {
						ProcessMomentum(deltaTime);
					}
				}
			}
		}
		#endregion


		#region Public methods
		public void Focus() {
			if (EnableFocusOnElement) {
				focusing = false;
				focusTrigger = true;
			}
		}
		#endregion


		#region Helper methods
		private void CheckFocus() {
			// The trigger is consumed whenever it is checked with a non-negative index on an
			// overflowing list, even if the element was already visible, so Focus must be called
			// again to retry.
			if (focusTrigger && DataProvider.FocusIndex >= 0 && !IsListFitInPanel()) {
				if (!IsElementVisible(DataProvider.FocusIndex, 1f, true)) {
					focusing = true;
				}
				focusTrigger = false;
			}
		}

		protected void ProcessFocus(float deltaTime) {
			CalculateFocus(ref BufferV2);

			// Thresholds are twice those of the spring; for example, panel width 800 and element
			// width 200 give min(40, 20) = 20.
			var minHorizontalSpringMove = Mathf.Min(Panel.width / 20f, PrefabShiftAndSize.w / 10f);
			var minVerticalSpringMove = Mathf.Min(Panel.height / 20f, PrefabShiftAndSize.z / 10f);

			if (!FirstMoveDone || (BufferV2.x.Abs() < minHorizontalSpringMove && BufferV2.y.Abs() < minVerticalSpringMove)) {
				MoveList(BufferV2.x, BufferV2.y, true);
				focusing = false;

				if (OnFocused != null) {
					OnFocused(GetElement(DataProvider.FocusIndex));
				}
			} else {
				// A distant target closes deltaTime of the remaining offset per frame, which is 1%
				// at the capped 0.01 s step.
				MoveList(BufferV2.x * deltaTime, BufferV2.y * deltaTime, true);
			}
		}

		private void CalculateFocus(ref Vector2 output) {
			output.Set(0f, 0f);

			GetPositionByIndex(DataProvider.FocusIndex, ref BufferV3);

			var panelWidth = Panel.width - Panel.clipSoftness.x * 2;
			var panelHeight = Panel.height - Panel.clipSoftness.y * 2;

			var panelMinX = CurrentListOffset.x - panelWidth / 2 + SpringPaddings.x;
			var panelMaxX = CurrentListOffset.x + panelWidth / 2 - SpringPaddings.x;
			var panelMaxY = CurrentListOffset.y + panelHeight / 2 - SpringPaddings.y;
			var panelMinY = CurrentListOffset.y - panelHeight / 2 + SpringPaddings.y;

			var panelMiddleX = MathfUtils.Middle(panelMinX, panelMaxX);
			var panelMiddleY = MathfUtils.Middle(panelMaxY, panelMinY);

			// This is the offset from the focused element to the panel center, zeroed on the axis
			// the list does not scroll.
			output.Set(panelMiddleX - BufferV3.x, panelMiddleY - BufferV3.y);
			if (Orientation == ListOrientationValue.Horizontal) {
				output.y = 0;
			} else if (Orientation == ListOrientationValue.Vertical) {
				output.x = 0;
			}
		}
		#endregion
	}
}
