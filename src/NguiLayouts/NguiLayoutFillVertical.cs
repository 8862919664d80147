using System.Collections.Generic;
using UnityEngine;

namespace NguiLayouts
{
	/// <summary>
	/// Places the children in a column from top to bottom, starting at the object's origin, each
	/// spacing apart by their widgets. Their horizontal places stay as they are.
	/// </summary>
	public class NguiLayoutFillVertical : NguiLayout
	{
		/// <summary>
		/// Height of the column after the last layout, from the top edge of the first child to the
		/// bottom edge of the last.
		/// </summary>
		protected float ContentSize { get; private set; }

		protected override void Arrange(List<Transform> children)
		{
			float cursor = 0f;
			foreach (var child in children)
			{
				var bounds = NguiLayoutHelpers.GetChildPositionAndSize(child);
				float top = bounds.y + bounds.z / 2f;
				var position = child.localPosition;
				position.y += cursor - top;
				child.localPosition = position;
				cursor -= bounds.z + spacing;
			}
			ContentSize = children.Count > 0 ? -cursor - spacing : 0f;
		}
	}
}
