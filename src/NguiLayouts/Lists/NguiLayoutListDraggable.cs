/*
 * Lays elements out on a grid of rowsOrColumns lines and remembers each computed position per
 * index in positionsCache until OnInitialized clears it. In horizontal orientation indices fill
 * one column top to bottom before stepping right; in vertical orientation they fill one row across
 * before stepping down, centered on the cross axis.
 */
using System.Collections.Generic;
using NguiLayouts.Lists;
using UnityEngine;

namespace NguiLayouts.Lists {
	public class NguiLayoutListDraggable : NguiLayoutListDraggableAbstract {
		#region Inspector variables
		[SerializeField]
		private int rowsOrColumns = 1;

		[SerializeField]
		protected Vector2 Span = Vector2.zero;
		#endregion


		#region Nonserialized variables
		private readonly Dictionary<int, Vector3> positionsCache = new Dictionary<int, Vector3>(0);
		#endregion


		#region 
		protected override void OnInitialized() {
			base.OnInitialized();
			positionsCache.Clear();
		}
		#endregion


		#region Overrides
		protected override void CalculatePosition(int index, ref Vector3 output) {
			// Cached positions are reused as they are, so changing Span or rowsOrColumns later
			// does not move indices already computed.
			if (positionsCache.ContainsKey(index)) {
				output.Set(positionsCache[index].x, positionsCache[index].y, 0);
			} else {
				int col;
				int row;

				var x = 0f;
				var y = 0f;

				if (Orientation == ListOrientationValue.Horizontal) {
					// With rowsOrColumns 2, index 5 gives row 2 and col 1: the third step along x
					// and the second slot along y.
					row = Mathf.FloorToInt(index / (float)rowsOrColumns);
					col = index - row * rowsOrColumns;

					var maxAllowedY = rowsOrColumns * PrefabShiftAndSize.z + (rowsOrColumns - 1) * Span.y;

					x = row * (Mathf.Abs(PrefabShiftAndSize.w) + Mathf.Abs(Span.x)) + PrefabShiftAndSize.w / 2f;
					y = col * (Mathf.Abs(PrefabShiftAndSize.z) + Mathf.Abs(Span.y)) + PrefabShiftAndSize.z / 2f;
					// Shifts the slot so the whole block of rowsOrColumns slots is centered on
					// zero across the list.
					y = -(maxAllowedY / 2f - y);
				} else if (Orientation == ListOrientationValue.Vertical) {
					col = Mathf.FloorToInt(index / (float)rowsOrColumns);
					row = index - col * rowsOrColumns;

					var maxAllowedX = rowsOrColumns * PrefabShiftAndSize.w + (rowsOrColumns - 1) * Span.x;

					x = row * (Mathf.Abs(PrefabShiftAndSize.w) + Mathf.Abs(Span.x)) + PrefabShiftAndSize.w / 2f;
					x = -(maxAllowedX  / 2f) + x;
					y = col * (Mathf.Abs(PrefabShiftAndSize.z) + Mathf.Abs(Span.y)) + PrefabShiftAndSize.z / 2f;
				}

				// y is negated so higher col or row counts move down in local space.
				output.Set(x, -y, 0f);
				positionsCache.Add(index, new Vector3(x, -y, 0f));
			}
		}
		#endregion
	}
}
