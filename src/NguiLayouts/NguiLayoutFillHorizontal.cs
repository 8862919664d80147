using System.Collections.Generic;
using UnityEngine;

namespace NguiLayouts
{
	/// <summary>
	/// Places the children in a row from left to right, starting at the object's origin, each
	/// spacing apart by their widgets. Their heights stay as they are.
	/// </summary>
	public class NguiLayoutFillHorizontal : NguiLayout
	{
		/// <summary>
		/// Width of the row after the last layout, from the left edge of the first child to the
		/// right edge of the last.
		/// </summary>
		protected float ContentSize { get; private set; }

		protected override void Arrange(List<Transform> children)
		{
			float cursor = 0f;
			foreach (var child in children)
			{
				var bounds = NguiLayoutHelpers.GetChildPositionAndSize(child);
				float left = bounds.x - bounds.w / 2f;
				var position = child.localPosition;
				position.x += cursor - left;
				child.localPosition = position;
				cursor += bounds.w + spacing;
			}
			ContentSize = children.Count > 0 ? cursor - spacing : 0f;
		}
	}
}
