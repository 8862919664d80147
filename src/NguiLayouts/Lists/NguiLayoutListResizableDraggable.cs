/*
 * Stacks elements vertically with variable heights separated by Span, using sizes measured from
 * the elements currently spawned. CalculatePosition walks from index 0 and accumulates each
 * element's shift and height, so locating an index costs a pass over every earlier one.
 * UpdateSizesFromExistedElements only sets a flag. On the next OnUpdate, the sizes of present
 * children go into sizesCache, and cached positions and the fit result are cleared. The flag stays
 * set until UpdateElementsVisibility succeeds, and IsVisibleIndexesOffsetValid reports false in
 * the meantime.
 */
using System.Collections.Generic;
using NguiLayouts.Lists;
using UnityEngine;

namespace NguiLayouts.Lists {
	public class NguiLayoutListResizableDraggable : NguiLayoutListDraggableAbstract {
		#region Inspector variables
		[SerializeField]
		protected int Span = 10;
		#endregion

		#region Nonserialized variables
		private readonly Dictionary<int, Vector4> sizesCache = new Dictionary<int, Vector4>(0);
		private bool needUpdateSizes;
		#endregion


		#region Overrides
        protected override void CalculatePosition(int index, ref Vector3 output) {
            var currentPosition = Vector3.zero;

            // If index is not below Count, the loop ends without writing output.
            for (int currentIndex = 0; currentIndex < DataProvider.Count; ++currentIndex) {
                this.GetShiftAndSizeByIndex(currentIndex, ref this.BufferV4);

                // Each center sits half a height below the running edge. For example, heights 40
                // and 60 with Span 10 put index 0 at y -20 and index 1 at y -80, before shifts are
                // applied.
                currentPosition.y -= this.BufferV4.z / 2f;

                currentPosition.x -= this.BufferV4.x;
                currentPosition.y -= this.BufferV4.y;

                if (currentIndex == index) {
                    output = new Vector3(currentPosition.x, currentPosition.y, currentPosition.z);
                    return;
                }

                currentPosition.y -= this.BufferV4.z / 2f;
                currentPosition.y -= this.Span;
            }
        }
        #endregion


        #region Public methods
        public void UpdateSizesFromExistedElements() {
			needUpdateSizes = true;
		}
		#endregion


		#region Overrides
		protected override void GetShiftAndSizeByIndex(int index, ref Vector4 output) {
			// Measured sizes override the base value for their index; indices not yet measured
			// fall back to the base calculation.
			if (sizesCache.ContainsKey(index)) {
				output = new Vector4(sizesCache[index].x, sizesCache[index].y, sizesCache[index].z, sizesCache[index].w);
			} else {
				base.GetShiftAndSizeByIndex(index, ref output);
			}
		}

		protected override void OnUpdate(float deltaTime) {
			base.OnUpdate(deltaTime);

			if (needUpdateSizes) {
				UpdateSizes();
			}
		}
		#endregion


		#region Helper methods
		private void UpdateSizes() {
			foreach (Transform child in transform) {
				var element = child.GetComponent<NguiLayoutListsElement>();
				if (element != null) {
					// Only children that carry a list element are measured, keyed by their current
					// Index.
					if (!sizesCache.ContainsKey(element.Index)) {
						sizesCache.Add(element.Index, NguiLayoutHelpers.GetObjectShiftAndSize(child));
					} else {
						sizesCache[element.Index] = NguiLayoutHelpers.GetObjectShiftAndSize(child);
					}
				}
			}
			
			CalculatedPositions.Clear();
			ListFitInPanel = null;

			if (UpdateElementsVisibility()) {
				needUpdateSizes = false;
			}
		}

		protected override bool IsVisibleIndexesOffsetValid() {
			if (needUpdateSizes) {
				return false;
			}

			return base.IsVisibleIndexesOffsetValid();
		}
		#endregion
	}
}
