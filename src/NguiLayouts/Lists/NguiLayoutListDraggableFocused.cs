/*
 * Places list items on a grid with rowsOrColumns cells across and caches each position by index.
 * CalculatePosition sizes cells from PrefabShiftAndSize (w as width, z as height) plus Span gaps
 * and centers the cross axis on zero, while OnInitialized empties the cache.
 */
using System.Collections.Generic;
using UnityEngine;

namespace NguiLayouts.Lists
{

	public class NguiLayoutListDraggableFocused : NguiLayoutListDraggableFocusedAbstract
	{
		

		[SerializeField] private int rowsOrColumns = 1;

		[SerializeField]
		protected Vector2 Span = Vector2.zero;

		private readonly Dictionary<int, Vector3> positionsCache = new Dictionary<int, Vector3>(0);


		public NguiLayoutListDraggableFocused()
		{
		}


		protected override void OnInitialized()
		{
			base.OnInitialized();

			// Cached positions are reused until this clears them, so changes to Span or item size
			// apply only after re-initialization.
			positionsCache.Clear();
		}


		protected override void CalculatePosition(int index, ref Vector3 output)
		{
			if (positionsCache.ContainsKey(index))
			{
				output.Set(positionsCache[index].x, positionsCache[index].y, 0.0f);
				return;
			}

			var row = 0;
			var col = 0;

			var x = 0.0f;
			var y = 0.0f;

			if (Orientation == ListOrientationValue.Horizontal)
			{

				// Indices fill one column of rowsOrColumns cells before advancing along x; with 2
				// per column, index 3 lands at row 1, col 1.
				row = Mathf.FloorToInt(index/(float)rowsOrColumns);
				col = index - row*rowsOrColumns;

				var totalHeight = rowsOrColumns*PrefabShiftAndSize.z + (rowsOrColumns - 1)*Span.y;

				x = row*(Mathf.Abs(PrefabShiftAndSize.w) + Mathf.Abs(Span.x)) + PrefabShiftAndSize.w/2.0f;
				y = col*(Mathf.Abs(PrefabShiftAndSize.z) + Mathf.Abs(Span.y)) + PrefabShiftAndSize.z/2.0f;
				// Example: height 10 and Span.y 2 give totalHeight 22; col 1 gets y 17 here,
				// becomes 6, and is output as -6.
				y = -(totalHeight/2.0f - y);
				
			}
			else if (Orientation == ListOrientationValue.Vertical)
			{
				
				col = Mathf.FloorToInt(index / (float)rowsOrColumns);
				row = index - col * rowsOrColumns;

				var totalWidth = rowsOrColumns * PrefabShiftAndSize.w + (rowsOrColumns - 1) * Span.x;
				
				x = row * (Mathf.Abs(PrefabShiftAndSize.w) + Mathf.Abs(Span.x)) + PrefabShiftAndSize.w / 2.0f;
				x = -(totalWidth / 2.0f) + x;
				y = col * (Mathf.Abs(PrefabShiftAndSize.z) + Mathf.Abs(Span.y)) + PrefabShiftAndSize.z / 2.0f;

			}

			// Y is negated, so later cells sit lower; any other orientation yields and caches the
			// origin.
			output.Set(x, -y, 0.0f);

			positionsCache.Add(index, new Vector3(x, -y, 0.0f));

		}


	}

}
