/*
 * Adds dragging, momentum and a spring that pulls the list back inside its clipping panel. Drag,
 * spring and momentum all move the list through MoveList, which shifts the transform and the panel
 * clipOffset by opposite amounts along the orientation axis, refreshes element visibility and
 * reports a scroll-bar position through OnListMoved. LateUpdate drives OnUpdate every frame: while
 * not dragging, the list springs when it is out of bounds and otherwise coasts on decaying
 * momentum. Fit and spring checks measure the first and last elements and pass intermediate values
 * through the shared BufferV2, BufferV3 and BufferV4 scratch fields.
 */
using System;
using NguiLayouts.Lists;
using UnityEngine;
using Object = UnityEngine.Object;

namespace NguiLayouts.Lists {
	public abstract class NguiLayoutListDraggableAbstract : NguiLayoutListAbstract {
		#region Enums
		public enum FittedListCenterType {
			TopLeft,
			Center,
			BottomRight
		}
		#endregion


		#region Inspector variables
		[SerializeField]
		protected FittedListCenterType ListCenteringOnFit = FittedListCenterType.TopLeft;

		[SerializeField]
		protected bool DisableDragIfFits = true;

		[SerializeField]
		protected bool EnableSpringAndMomentum = true;

		[SerializeField]
		protected Vector2 SpringPaddings = Vector2.zero;
		#endregion


		#region Nonserialized variables
		/// <summary>
		/// Starts at -1 so the first real item count always differs and forces a fit check.
		/// </summary>
		private int lastFitCount = -1;
		protected bool? ListFitInPanel;

		private Vector2 momentumDelta = Vector2.zero;
		private Vector2 panelSize = Vector2.zero;


		private const float MomentumCoefficient = 10f;


		/// <summary>
		/// Static, so it is computed once and shared by every list; later screen or UIRoot changes
		/// are not picked up.
		/// </summary>
		private static Vector2? screenCoefficients;
		#endregion



		#region Properties
		public event Action<float, float> OnListMoved;

		protected bool FirstMoveDone { get; private set; }
		#endregion


		#region MonoBehaviour lifecycle
		private void LateUpdate() {
			if (Dragging && Input.touchCount == 0) {
				StopDragging();
			}

			OnUpdate(Time.deltaTime);
		}

		protected virtual void OnUpdate(float deltaTime) {
			// Caps the step so one slow frame moves the list no further than a 0.01 s step would.
			if (deltaTime > 0.01f) {
				deltaTime = 0.01f;
			}

			if (!Dragging && EnableSpringAndMomentum && ValidCheck()) {
				if (IsNeedSpring()) {
					ProcessSpring(deltaTime);
				} else {
					ProcessMomentum(deltaTime);
				}
			}
		}
		#endregion


		#region Overrides
		protected override void OnDataProviderChanged() {
			FirstMoveDone = false;
		}
		#endregion


		#region Public methods
		public static Vector2 CalculateScreenCoefficients() {
			if (!screenCoefficients.HasValue) {
				var root = FindObjectOfType<UIRoot>();
				// For example, a 960x540 screen with activeHeight 1080 gives (0.5, 0.5), so a
				// 10-pixel drag moves the list 20 units.
				screenCoefficients = new Vector2((float)Screen.width / 1920f, (float)Screen.height / root.activeHeight);
			}

			return screenCoefficients.Value;
		}


		public void MoveList(float x, float y, bool noCoefficients = false) {
			if (!noCoefficients) {
				var coefficients = CalculateScreenCoefficients();
				x /= coefficients.x;
				y /= coefficients.y;
			}

			// A negligible move returns early, so OnListMoved does not fire and FirstMoveDone is
			// left unchanged.
			if (x.Abs() < Mathf.Epsilon && y.Abs() < Mathf.Epsilon) {
				return;
			}

			BufferV3.Set(transform.localPosition.x, transform.localPosition.y, transform.localPosition.z);
			BufferV2.Set(Panel.clipOffset.x, Panel.clipOffset.y);

			// The transform gains the delta and clipOffset loses it, so the clip area keeps its
			// place while the content slides.
			if (Orientation == ListOrientationValue.Horizontal) {
				BufferV3.x += x;
				BufferV2.x -= x;
			} else if (Orientation == ListOrientationValue.Vertical) {
				BufferV3.y += y;
				BufferV2.y -= y;
			}

			Panel.clipOffset = BufferV2;
			transform.localPosition = BufferV3;

			UpdateElementsVisibility();

			// BufferV2 is reused to carry the scroll-bar position and size that OnListMoved
			// receives.
			CalculateScrollBarRelativePosition(ref BufferV2);

			if (OnListMoved != null) {
				OnListMoved(BufferV2.x, BufferV2.y);
			}

			FirstMoveDone = true;
		}

		public bool Dragging { get; private set; }

		public void Drag(Vector2 delta) {
			if (ValidCheck()) {
				if (DisableDragIfFits && IsListFitInPanel()) {
					return;
				}

				// Deltas under 0.1 are ignored. An accepted delta pulls momentumDelta 25% of the
				// way toward ten times itself, so starting from zero a delta of (4, 0) gives
				// momentum (10, 0).
				if (Mathf.Abs(delta.magnitude) >= 0.1f) {
					Dragging = true;
					MoveList(delta.x, delta.y);
					momentumDelta = Vector2.Lerp(momentumDelta, delta * MomentumCoefficient, 0.25f);
				}
			}
		}

		public void StopDragging() {
			Dragging = false;
		}
		#endregion


		#region Helper methods
		protected void ProcessSpring(float deltaTime) {
			if (Dragging) {
				return;
			}
			
			// Springing cancels any momentum left over from a drag.
			momentumDelta.Set(0f, 0f);
			BufferV2.Set(0f, 0f);

			CalculateSpring(ref BufferV2);

			// A list that fits snaps straight to its target. Otherwise it snaps only before the
			// first move or when the remaining offset is small on both axes, and else covers
			// deltaTime*10 of the gap, which is 10% per frame at 0.01 s.
			if (IsListFitInPanel()) {
				MoveList(BufferV2.x, BufferV2.y, true);
			} else {
				// For example, a panel 800 wide with elements 200 wide gives a threshold of
				// min(20, 10) = 10.
				var minHorizontalSpringMove = Mathf.Min(Panel.width / 40f, PrefabShiftAndSize.w / 20f);
				var minVerticalSpringMove = Mathf.Min(Panel.height / 40f, PrefabShiftAndSize.z / 20f);
				if (!FirstMoveDone || (Mathf.Abs(BufferV2.x) < minHorizontalSpringMove && Mathf.Abs(BufferV2.y) < minVerticalSpringMove)) {
					MoveList(BufferV2.x, BufferV2.y, true);
				} else {
					MoveList(BufferV2.x * Mathf.Clamp01(deltaTime * MomentumCoefficient), BufferV2.y * Mathf.Clamp01(deltaTime * MomentumCoefficient), true);
				}
			}
		}

		protected void ProcessMomentum(float deltaTime) {
			if (Dragging) {
				return;
			}
			
			// Momentum applies only to a list that overflows its panel.
			if (!IsListFitInPanel()) {
				GetPositionByIndex(DataProvider.Count - 1, ref BufferV3);
				GetShiftAndSizeByIndex(DataProvider.Count - 1, ref BufferV4);

				// maxPos is the far x edge of the last element; momentum larger than half of it is
				// halved before the usual 5% decay per frame.
				var maxPos = BufferV3.x + BufferV4.w / 2f;
				if (momentumDelta.magnitude > maxPos / 2f) {
					momentumDelta.Set(momentumDelta.x / 2f, momentumDelta.y / 2f);
				}
				momentumDelta.Set(momentumDelta.x * 0.95f, momentumDelta.y * 0.95f);

				if (Mathf.Abs(momentumDelta.magnitude) > 0.1f) {
					MoveList(momentumDelta.x * deltaTime, momentumDelta.y * deltaTime, true);
				}
			}
		}

		protected bool IsNeedSpring() {
			CalculateSpring(ref BufferV2);
			return Mathf.Abs(BufferV2.magnitude) > 0.01f;
		}

		protected bool IsListFitInPanel() {
			// The cached fit result is dropped when the item count changes, and it is recomputed
			// whenever panelSize no longer matches the panel dimensions.
			if (DataProvider != null && DataProvider.Count != lastFitCount) {
				lastFitCount = DataProvider.Count;
				ListFitInPanel = null;
			}

			if (!ListFitInPanel.HasValue || panelSize.x != Panel.width || panelSize.y != Panel.height) {
				GetPositionByIndex(DataProvider.Count - 1, ref BufferV3);
				GetShiftAndSizeByIndex(DataProvider.Count - 1, ref BufferV4);

				var maxHorizontalPos = BufferV3.x + BufferV4.w / 2f;
				var maxVerticalPos = BufferV3.y - BufferV4.z / 2f;

				GetPositionByIndex(0, ref BufferV3);
				GetShiftAndSizeByIndex(0, ref BufferV4);

				// Both values become the list's full extent, from the first element's outer edge
				// to the last element's outer edge.
				maxHorizontalPos -= BufferV3.x - BufferV4.w / 2f;
				maxVerticalPos = (BufferV3.y + BufferV4.z / 2f) - maxVerticalPos;

				// The usable area excludes the clip softness on both sides of each axis.
				panelSize.Set(Panel.width - Panel.clipSoftness.x * 2, Panel.height - Panel.clipSoftness.y * 2);

				if (Orientation == ListOrientationValue.Horizontal) {
					ListFitInPanel = maxHorizontalPos <= panelSize.x;
				} else if (Orientation == ListOrientationValue.Vertical) {
					ListFitInPanel = maxVerticalPos <= panelSize.y;
				} else {
					ListFitInPanel = maxHorizontalPos <= panelSize.x && maxVerticalPos <= panelSize.y;
				}
			}

			return ListFitInPanel.Value;
		}

		/// <summary>
		/// Computes the move that would bring the list back in bounds, or zero when none is needed;
		/// IsNeedSpring tests this result and ProcessSpring moves by it.
		/// </summary>
		private void CalculateSpring(ref Vector2 output) {
			output.Set(0f, 0f);

			GetPositionByIndex(0, ref BufferV3);
			GetShiftAndSizeByIndex(0, ref BufferV4);
			var firstElementMinX = BufferV3.x - BufferV4.w / 2f;
			var firstElementMaxY = BufferV3.y + BufferV4.z / 2f;

			GetPositionByIndex(DataProvider.Count - 1, ref BufferV3);
			GetShiftAndSizeByIndex(DataProvider.Count - 1, ref BufferV4);
			var lastElementMaxX = BufferV3.x + BufferV4.w / 2f;
			var lastElementMinY = BufferV3.y - BufferV4.z / 2f;

			var panelWidth = Panel.width - Panel.clipSoftness.x * 2;
			var panelHeight = Panel.height - Panel.clipSoftness.y * 2;

			// Panel bounds are taken around CurrentListOffset and narrowed by SpringPaddings on
			// each side.
			var panelMinX = CurrentListOffset.x - panelWidth / 2 + SpringPaddings.x;
			var panelMaxX = CurrentListOffset.x + panelWidth / 2 - SpringPaddings.x;
			var panelMaxY = CurrentListOffset.y + panelHeight / 2 - SpringPaddings.y;
			var panelMinY = CurrentListOffset.y - panelHeight / 2 + SpringPaddings.y;
			
			// A list that fits is aligned according to ListCenteringOnFit only when it is off by
			// more than a tolerance. BufferV4 still holds the last element's size here; the
			// tolerance is a twentieth of it for Center and a quarter of it for TopLeft and
			// BottomRight.
			if (IsListFitInPanel()) {
				if (ListCenteringOnFit == FittedListCenterType.Center) {
					if (Orientation == ListOrientationValue.Horizontal) {
						var listMiddle = MathfUtils.Middle(firstElementMinX, lastElementMaxX);
						var panelMiddle = MathfUtils.Middle(panelMinX, panelMaxX);
						if (MathfUtils.Delta(listMiddle, panelMiddle) > BufferV4.w / 20f) {
							output.Set(panelMiddle - listMiddle, 0);
						}
					} else if (Orientation == ListOrientationValue.Vertical) {
						var listMiddle = MathfUtils.Middle(firstElementMaxY, lastElementMinY);
						var panelMiddle = MathfUtils.Middle(panelMaxY, panelMinY);
						if (MathfUtils.Delta(listMiddle, panelMiddle) > BufferV4.z / 20f) {
							output.Set(0, panelMiddle - listMiddle);
						}
					}
				} else if (ListCenteringOnFit == FittedListCenterType.TopLeft) {
					if (Orientation == ListOrientationValue.Horizontal && MathfUtils.Delta(firstElementMinX, panelMinX) > BufferV4.w / 4f) {
						if (firstElementMinX > panelMinX) {
							output.Set(-MathfUtils.Delta(firstElementMinX, panelMinX), 0);
						} else {
							output.Set(MathfUtils.Delta(firstElementMinX, panelMinX), 0);
						}
					} else if (Orientation == ListOrientationValue.Vertical && MathfUtils.Delta(firstElementMaxY, panelMaxY) > BufferV4.z / 4f) {
						if (firstElementMaxY > panelMaxY) {
							output.Set(0, -MathfUtils.Delta(firstElementMaxY, panelMaxY));
						} else {
							output.Set(0, MathfUtils.Delta(firstElementMaxY, panelMaxY));
						}
					}
				} else if (ListCenteringOnFit == FittedListCenterType.BottomRight) {
					if (Orientation == ListOrientationValue.Horizontal && MathfUtils.Delta(lastElementMaxX, panelMaxX) > BufferV4.w / 4f) {
						if (lastElementMaxX > panelMaxX) {
							output.Set(-MathfUtils.Delta(lastElementMaxX, panelMaxX), 0);
						} else {
							output.Set(MathfUtils.Delta(lastElementMaxX, panelMaxX), 0);
						}
					} else if (Orientation == ListOrientationValue.Vertical && MathfUtils.Delta(lastElementMinY, panelMinY) > BufferV4.z / 4f) {
						if (lastElementMinY > panelMinY) {
							output.Set(0, -MathfUtils.Delta(lastElementMinY, panelMinY));
						} else {
							output.Set(0, MathfUtils.Delta(lastElementMinY, panelMinY));
						}
					}
				}
			} else {
				// An overflowing list is pulled back only when a gap shows, with the leading edge
				// checked first. For example, horizontally, with firstElementMinX 30 and panelMinX
				// 0, the move is -30.
				if (Orientation == ListOrientationValue.Horizontal) {
					if (firstElementMinX > panelMinX) {
						output.Set(panelMinX - firstElementMinX, 0);
					} else if (lastElementMaxX < panelMaxX) {
						output.Set(panelMaxX - lastElementMaxX, 0);
					}
				} else if (Orientation == ListOrientationValue.Vertical) {
					if (firstElementMaxY < panelMaxY) {
						output.Set(0, panelMaxY - firstElementMaxY);
					} else if (lastElementMinY > panelMinY) {
						output.Set(0, panelMinY - lastElementMinY);
					}
				}
			}
		}

		/// <summary>
		/// Outputs (position, size) as fractions of the list extent. Position is how far the
		/// panel's leading edge sits past the first element, and size is the panel dimension over
		/// the extent; for example, a panel 400 wide over a list 1600 wide gives a size of 0.25.
		/// </summary>
		private void CalculateScrollBarRelativePosition(ref Vector2 output) {
			GetPositionByIndex(DataProvider.Count - 1, ref BufferV3);
			GetShiftAndSizeByIndex(DataProvider.Count - 1, ref BufferV4);

			var maxHorizontalPos = BufferV3.x + BufferV4.w / 2f;
			var maxVerticalPos = BufferV3.y - BufferV4.z / 2f;

			GetPositionByIndex(0, ref BufferV3);
			GetShiftAndSizeByIndex(0, ref BufferV4);

			maxHorizontalPos -= BufferV3.x - BufferV4.w / 2f;
			maxVerticalPos = (BufferV3.y + BufferV4.z / 2f) - maxVerticalPos;

			var panelWidth = Panel.width - Panel.clipSoftness.x * 2;
			var panelHeight = Panel.height - Panel.clipSoftness.y * 2;

			var panelMinX = CurrentListOffset.x - panelWidth / 2 + SpringPaddings.x;
			var panelMaxY = CurrentListOffset.y + panelHeight / 2 - SpringPaddings.y;

			var horizontalBarSize = Panel.width / maxHorizontalPos;
			var verticalBarSize = Panel.height / maxVerticalPos;

			if (Orientation == ListOrientationValue.Horizontal) {
				var horizontalBarPosition = (panelMinX - (BufferV3.x - BufferV4.w / 2f)) / maxHorizontalPos;
				output.Set(horizontalBarPosition, horizontalBarSize);
			} else if (Orientation == ListOrientationValue.Vertical) {
				var verticalBarPosition = ((BufferV3.y + BufferV4.z / 2f) - panelMaxY) / maxVerticalPos;
				output.Set(verticalBarPosition, verticalBarSize);
			}
		}
		#endregion
	}
}
