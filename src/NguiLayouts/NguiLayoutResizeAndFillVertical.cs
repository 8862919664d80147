using System.Collections.Generic;
using UnityEngine;

namespace NguiLayouts
{
	/// <summary>
	/// Places the children in a column, then makes the object's own widget as tall as the column
	/// plus padding above and below.
	/// </summary>
	public class NguiLayoutResizeAndFillVertical : NguiLayoutFillVertical
	{
		[SerializeField]
		private float padding;

		protected override void Arrange(List<Transform> children)
		{
			base.Arrange(children);
			var widget = GetComponent<UIWidget>();
			if (widget != null)
			{
				widget.height = Mathf.CeilToInt(ContentSize + padding * 2f);
			}
		}
	}
}
