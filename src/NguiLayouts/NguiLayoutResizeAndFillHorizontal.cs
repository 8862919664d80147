using System.Collections.Generic;
using UnityEngine;

namespace NguiLayouts
{
	/// <summary>
	/// Places the children in a row, then makes the object's own widget as wide as the row plus
	/// padding on both sides.
	/// </summary>
	public class NguiLayoutResizeAndFillHorizontal : NguiLayoutFillHorizontal
	{
		[SerializeField]
		private float padding;

		protected override void Arrange(List<Transform> children)
		{
			base.Arrange(children);
			var widget = GetComponent<UIWidget>();
			if (widget != null)
			{
				widget.width = Mathf.CeilToInt(ContentSize + padding * 2f);
			}
		}
	}
}
