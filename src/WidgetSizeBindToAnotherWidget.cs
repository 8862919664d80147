/*
 * Every frame, including in the editor, copies another widget's width and/or height onto this
 * widget plus a fixed addition. It then optionally re-centres the nearest parent auto-centerer,
 * refreshes a resizable list layout and raises OnResize.
 */
using System;
using NguiLayouts.Lists;
using UnityEngine;

[ExecuteInEditMode]
public class WidgetSizeBindToAnotherWidget : QuickGettersMonoBehaviour
{
	public enum BindType
	{
		None,
		Width,
		Height,
		Both
	}

	[SerializeField]
	private UIWidget anotherWidget;
	[SerializeField]
	private BindType bindType;
	/// <summary>
	/// Added to each bound dimension. For example, with Width binding, another widget 200 wide and
	/// addition 10, this widget becomes 210 wide.
	/// </summary>
	[SerializeField]
	private int addition;
	[SerializeField]
	private bool callCenterers;
	[SerializeField]
	private bool refreshListLayout;

	/// <summary>
	/// Raised on every Update pass that applies a binding, whether or not the size actually
	/// changed.
	/// </summary>
	public event Action OnResize;

	private void Update ()
	{
		if (!this.enabled || this.anotherWidget == null || this.Widget == null || this.bindType == BindType.None)
		{
			return;
		}

		if (this.bindType == BindType.Width)
		{
			this.Widget.width = this.anotherWidget.width + this.addition;
		}
		else if (this.bindType == BindType.Height)
		{
			this.Widget.height = this.anotherWidget.height + this.addition;
		}
		else if (this.bindType == BindType.Both)
		{
			this.Widget.width = this.anotherWidget.width + this.addition;
			this.Widget.height = this.anotherWidget.height + this.addition;
		}

		if (this.callCenterers)
		{
			var autoCenterChildrenses = this.gameObject.GetFirstParentByType<UIAutoCenterChildrens>(false);

			if (autoCenterChildrenses != null)
			{
				autoCenterChildrenses.Execute();
			}
		}

		if (this.refreshListLayout)
		{
			// Only a list layout of the resizable draggable type is refreshed; any other parent
			// list layout is skipped.
			var listLayout = this.ParentListLayout as NguiLayoutListResizableDraggable;
			if (listLayout != null)
			{
				listLayout.UpdateSizesFromExistedElements();
			}
		}

		if (this.OnResize != null)
		{
			this.OnResize();
		}
	}
}
