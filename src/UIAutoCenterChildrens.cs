/*
 * Lays out this object's direct children in a row, a column or a column-major grid inside a
 * reference rectangle. The rectangle comes from this object's own UIWidget bounds or, failing
 * that, from the clip region of a parent UIPanel. Execute or a Unity lifecycle callback chosen by
 * executeOn calls Reposition, which picks an align routine from alignType. Every routine works on
 * a name-sorted list of sized children and measures each one through GetChildSize. Labels among
 * the children call Reposition again whenever they change.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// выравнивает потомков по горизонтали, ограничения - область UIPanel, по котором проинициализирован текущий объект
/// </summary>
public class UIAutoCenterChildrens : MonoBehaviour
{
	/// <summary>
	/// порядок выравнивания
	/// </summary>
	public enum Direction
	{
		Horizontal,
		Vertical
	}

	/// <summary>
	/// Picks the one lifecycle callback that calls Execute; Manual matches none of them, so layout
	/// then happens only through Execute or the context menu.
	/// </summary>
	public enum ExecuteOn
	{
		Start,
		Enable,
		Manual,
		Awake,
		FirstUpdate
	}

	/// <summary>
	/// Unity stores serialized enums as integers, so reordering these members changes which
	/// alignment existing scenes and prefabs load with.
	/// </summary>
	public enum AlignType
	{
		Center,
		LeftTop,
		RightBottom,
		CenterFitOrLeftTop,
	}

	/// <summary>
	/// обновлять выравнивание с размерам виджета
	/// </summary>
	private UIWidget widget;
	private UIPanel panel;

	/// <summary>
	/// Filled on first access and never cleared here, so later resizes of the widget or panel do
	/// not move the layout area.
	/// </summary>
	private Rect? rect;
	private Rect? Rect
	{
		get
		{
			if (rect == null)
			{
				if (Widget != null)
				{
					var bounds = Widget.CalculateBounds();
					// Turns the centered bounds into a Rect whose x,y is the lower-left corner,
					// made half a unit narrower and shorter than the bounds.
					rect = new Rect(
						x: bounds.center.x - bounds.size.x / 2f,
						y: bounds.center.y - bounds.size.y / 2f,
						width: bounds.size.x - 0.5f,
						height: bounds.size.y - 0.5f);
				}
				else if (Panel != null && MathfUtils.IsZero(Panel.finalClipRegion) == false)
				{
					// Read as a center in x,y and a size in z,w, the same way the bounds are
					// converted above.
					var region = Panel.finalClipRegion;
					rect = new Rect(
						x: region.x - region.z / 2,
						y: region.y - region.w / 2,
						width: region.z - 0.5f,
						height: region.w - 0.5f);
				}
			}

			return rect;
		}
	}

	[SerializeField]
	protected int rows = 1;
	[SerializeField]
	private bool centerOnce;
	[SerializeField]
	private Direction direction;
	[SerializeField]
	private AlignType alignType;
	[SerializeField]
	private float span;
	[SerializeField]
	private ExecuteOn executeOn = ExecuteOn.Enable;
	[SerializeField]
	private UIWidget backgroundWidget;
	[HideInInspector]
	public Action onReposition;
	[HideInInspector]
	public bool considerInactive = false;

	/// <summary>
	/// Holds child names, not transforms, so every layout pass looks each child up again with
	/// FindChild.
	/// </summary>
	private List<string> children = new List<string>();
	readonly List<UILabel> labelsOnChangeAdded = new List<UILabel>();
	private List<string> Children
	{
		get
		{
			// Rebuilds only when the count differs from transform.childCount; if any child is
			// skipped as inactive or zero-sized the counts never match and the list is rebuilt on
			// every access.
			if (children.Count != transform.childCount)
			{
				children.Clear();
				foreach (Transform child in transform)
				{
					if (!considerInactive && !child.gameObject.activeSelf)
						continue;

					var childSize = GetChildSize(child);
					if (MathfUtils.IsZero(childSize) == false)
					{
						children.Add(child.name);

						var label = child.GetComponent<UILabel>();
						// labelsOnChangeAdded keeps a label from being subscribed twice when the
						// list is rebuilt.
						if (label != null && !labelsOnChangeAdded.Contains(label))
						{
							label.onChange += Reposition;
							labelsOnChangeAdded.Add(label);
						}
					}
				}

				// Layout order is name order, not sibling order: for example "Item10" sorts before
				// "Item2".
				children.Sort();
			}

			return children;
		}
	}

	/// <summary>
	/// Set for the whole of a Reposition so that nested calls, such as a label change during
	/// layout, return at once.
	/// </summary>
	protected bool InProgress;
	private bool updatePassed;

	private void Awake()
	{
		if (executeOn == ExecuteOn.Awake)
		{
			Execute();
		}
	}

	private void Start()
	{
		if (executeOn == ExecuteOn.Start)
		{
			Execute();
		}
	}

	private void OnEnable()
	{
		if (executeOn == ExecuteOn.Enable)
		{
			Execute();
		}		
	}

	private void Update()
	{
		if (!updatePassed)
		{
			if (executeOn == ExecuteOn.FirstUpdate)
			{
				Execute();
			}
			// Set after the first Update whatever executeOn is, so FirstUpdate runs at most once.
			updatePassed = true;
		}
	}

	[ContextMenu("Execute")]
	public void Execute()
	{
		if (enabled == false || InProgress)
			return;
		// Clearing forces Children to rebuild even when the child count has not changed.
		children.Clear();
		Reposition();
	}

	protected virtual void Reposition()
	{
		if (enabled == false || InProgress)
			return;

		// Without a widget or a non-zero panel clip region there is no area to lay out in, and
		// onReposition is not raised either.
		if (Rect.HasValue == false)
		{
			return;
		}

		InProgress = true;
		if (alignType == AlignType.Center)
		{
			AlignCenter();
		}
		else if (alignType == AlignType.LeftTop)
		{
			AlignLeftTop();
		}
		else if (alignType == AlignType.RightBottom)
		{
			AlignRightBottom();
		}
		else if (alignType == AlignType.CenterFitOrLeftTop)
		{
			if (direction == Direction.Horizontal)
			{
				var horizontalWidth = GetTotalWidth();
				if (rows > 1)
				{
					// dx is the average width per child including its share of span. Example: five
					// 100-wide children with span 10 give 540, dx 108, and ceil(5/2)=3 columns
					// make 324, which is compared with the rect width.
					var dx = horizontalWidth / Children.Count;
					horizontalWidth = Mathf.Ceil((float)Children.Count / rows) * dx;
				}
				if (horizontalWidth <= Rect.Value.width)
				{
					AlignCenter();
				}
				else
				{
					AlignLeftTop();
				}
			}
			else if (direction == Direction.Vertical)
			{
				var totalHeight = GetTotalHeight();
				if (totalHeight <= Rect.Value.height)
				{
					AlignCenter();
				}
				else
				{
					AlignLeftTop();
				}
			}
		}

		// After one layout this component and its widget are disabled, so later Execute and
		// Reposition calls return early.
		if (centerOnce)
		{
			enabled = false;
			if (Widget)
                Widget.enabled = false;
		}

		InProgress = false;
		if (onReposition != null)
		{
			onReposition();
		}
	}

	private void AlignCenter()
	{
		if (Rect.HasValue == false)
		{
			return;
		}
		var rectCenter = Rect.Value.center;

		if (direction == Direction.Horizontal)
		{
			if (rows <= 1)
			{
				var totalWidth = GetTotalWidth();
				// Example: rect center x 0, widths 100 and 50, span 10 give total 160 and start
				// -80; the first child is placed at -30, start moves to 30, and the second is
				// placed at 55.
				var viewCenter = new Vector2(rectCenter.x - totalWidth / 2f, rectCenter.y);
				var start = new Vector2(viewCenter.x, viewCenter.y);
				foreach (var childName in Children)
				{
					var child = transform.FindChild(childName);
					if (child != null)
					{
						var childSize = GetChildSize(child);
						child.localPosition = new Vector3(start.x + childSize.x / 2f, start.y, 0f);
						start.x += childSize.x + span;
					}
				}
			}
			else	//	we have two or more rows, many horizontal childrens in each row
			{
				var firstChildSize = CalculateFirstChildSize();
				// Example: rows 2, five 100x40 children, span 10 give 3 columns and a 320x90
				// block; around center 0 the first child sits at (-110, 25). The first child's
				// size is used for every cell.
				var cols = Mathf.CeilToInt((float)Children.Count / rows);
				var containerSize = new Vector2(cols * firstChildSize.x + ((cols - 1) * span),
												rows * firstChildSize.y + ((rows - 1) * span));
				var topLeftCorner = new Vector2(rectCenter.x - containerSize.x / 2f, rectCenter.y + containerSize.y / 2f);
				var leftTop = new Vector2(topLeftCorner.x + firstChildSize.x / 2f, topLeftCorner.y - firstChildSize.y / 2f);
				var cursor = leftTop;

				var row = 0;
				foreach (var childName in Children)
				{
					var child = transform.FindChild(childName);
					if (child != null)
					{
						child.localPosition = new Vector3(cursor.x, cursor.y, 0f);

						row++;
						// Cells fill column-major: the cursor moves down until rows children are
						// placed, then steps one column right and goes back to the top row.
						if (row < rows)
						{
							cursor.y -= (firstChildSize.y + span);
						}
						else
						{
							cursor.x += (firstChildSize.x + span);
							cursor.y = leftTop.y;
							row = 0;
						}
					}
				}
			}

			// Stretches the background from the first to the last name-sorted child, widened by
			// span rounded to whole pixels on each side.
			if (backgroundWidget != null && Children.Count > 0)
			{
				var firstChild = transform.FindChild(Children[0]);
				var lastChild = transform.FindChild(Children[Children.Count - 1]);

				backgroundWidget.leftAnchor.target = firstChild;
				backgroundWidget.leftAnchor.relative = 0f;
				backgroundWidget.leftAnchor.absolute = -Mathf.RoundToInt(span);

				backgroundWidget.rightAnchor.target = lastChild;
				backgroundWidget.rightAnchor.relative = 1f;
				backgroundWidget.rightAnchor.absolute = Mathf.RoundToInt(span);

				backgroundWidget.ResetAnchors();
				backgroundWidget.UpdateAnchors();
			}
		}
		else if (direction == Direction.Vertical)
		{
		
			var totalHeight = GetTotalHeight();
			var viewCenter = new Vector2(rectCenter.x, rectCenter.y + totalHeight / 2f);
			var start = new Vector2(viewCenter.x, viewCenter.y);
			foreach (var childName in Children)
			{
				var child = transform.FindChild(childName);
				if (child != null)
				{
					var childSize = GetChildSize(child);
					child.localPosition = new Vector3(start.x, start.y - childSize.y / 2f, 0f);
					start.y -= childSize.y + span;
				}
			}
		}
	}

	private void AlignLeftTop()
	{
		if (Rect.HasValue == false)
		{
			return;
		}
		// Children start at the left edge, vertically centered, or at the top edge, horizontally
		// centered; childWidth and childHeight are averages that include span shares.
		var leftMiddle = new Vector2(Rect.Value.xMin, Rect.Value.center.y);
		var centerTop = new Vector2(Rect.Value.center.x, Rect.Value.yMax);
		var totalWidth = GetTotalWidth();
		var childWidth = totalWidth / Children.Count;
		var totalHeight = GetTotalHeight();
		var childHeight = totalHeight / Children.Count;

		if (direction == Direction.Horizontal)
		{
			if (rows <= 1)
			{
				var start = new Vector2(leftMiddle.x, leftMiddle.y);
				foreach (var childName in Children)
				{
					var child = transform.FindChild(childName);
					if (child != null)
					{
						var childSize = GetChildSize(child);
						child.localPosition = new Vector3(start.x + childSize.x / 2f, start.y, 0f);
						start.x += childSize.x + span;
					}
				}
			}
			else	//	we have two or more rows, many horizontal childrens in each row
			{
				// Example: four 40-tall children with span 0 give childHeight 40 and minusPart 20,
				// so with rows 2 the rows sit at center+20 and center-20. Steps here use each
				// child's own size and add no span.
				var minusPart = (rows - 1.5f) * childHeight;
				var leftTop = new Vector2(leftMiddle.x + childWidth / 2f, leftMiddle.y + minusPart);
				var cursor = leftTop;

				var row = 0;
				foreach (var childName in Children)
				{
					var child = transform.FindChild(childName);
					if (child != null)
					{
						var childSize = GetChildSize(child);
						child.localPosition = new Vector3(cursor.x, cursor.y, 0f);

						row++;
						if (row < rows)
						{
							cursor.y -= childSize.y;
						}
						else
						{
							cursor.x += childSize.x;
							cursor.y = leftMiddle.y + minusPart;
							row = 0;
						}
					}
				}
			}
		}
		else if (direction == Direction.Vertical)
		{
			var start = new Vector2(centerTop.x, centerTop.y);
			foreach (var childName in Children)
			{
				var child = transform.FindChild(childName);
				if (child != null)
				{
					var childSize = GetChildSize(child);
					child.localPosition = new Vector3(start.x, start.y - childSize.y / 2f, 0f);
					start.y -= childSize.y + span;
				}
			}
		}
	}

	private void AlignRightBottom()
	{
		if (Rect.HasValue == false)
		{
			return;
		}
		var rightMiddle = new Vector2(Rect.Value.xMax, Rect.Value.center.y);
		var centerBottom = new Vector2(Rect.Value.center.x, Rect.Value.yMin);

		if (direction == Direction.Horizontal)
		{
			var start = new Vector2(rightMiddle.x, rightMiddle.y);

			// Walks the sorted list backwards from the right or bottom edge, so the last name ends
			// at that edge and the first name lies farthest from it.
			for (int i = Children.Count - 1; i >= 0; i--)
			{
				var childName = Children[i];
				var child = transform.FindChild(childName);
				if (child != null)
				{
					var childSize = GetChildSize(child);
					child.localPosition = new Vector3(start.x - childSize.x / 2f, start.y, 0f);
					start.x -= childSize.x + span;
				}
			}
		}
		else if (direction == Direction.Vertical)
		{
			var start = new Vector2(centerBottom.x, centerBottom.y);

			for (int i = Children.Count - 1; i >= 0; i--)
			{
				var childName = Children[i];
				var child = transform.FindChild(childName);
				if (child != null)
				{
					var childSize = GetChildSize(child);
					child.localPosition = new Vector3(start.x, start.y + childSize.y / 2f, 0f);
					start.y += childSize.y + span;
				}
			}
		}
	}

	private float GetTotalWidth()
	{
		var width = 0f;
		foreach (var childName in Children)
		{
			var child = transform.FindChild(childName);
			if (child != null)
			{
				if (!considerInactive && !child.gameObject.activeSelf)
					continue;

				var childSize = GetChildSize(child);
				if (MathfUtils.IsZero(childSize) == false)
				{
					width += childSize.x;
				}				
			}
		}
		// With an empty list this adds -span, so the total is -span.
		width += span * (Children.Count - 1);	//	для кол-ва детей Children.Count есть (Children.Count - 1) интервалов
		return width;
	}

	private float GetTotalHeight()
	{
		var height = 0f;
		foreach (var childName in Children)
		{
			var child = transform.FindChild(childName);
			if (child != null)
			{
				if (!considerInactive && !child.gameObject.activeSelf)
					continue;

				var childSize = GetChildSize(child);
				if (MathfUtils.IsZero(childSize) == false)
				{
					height += childSize.y;
				}				
			}
		}
		height += span * (Children.Count - 1);	//	для кол-ва детей Children.Count есть (Children.Count - 1) интервалов
		return height;
	}

	/// <summary>
	/// Returns Vector2.zero when there are no children or the first one is inactive and
	/// considerInactive is off.
	/// </summary>
	private Vector2 CalculateFirstChildSize()
	{
		if (Children.Count > 0)
		{
			var child = transform.FindChild(Children[0]);
			if (child != null)
			{
				if (considerInactive || child.gameObject.activeSelf)
				{
					return GetChildSize(child);
				}
			}
		}
		return Vector2.zero;
	}

	private UIWidget Widget
	{
		get
		{
			if (widget == null)
			{
				widget = GetComponent<UIWidget>();
			}			
			return widget;
		}
	}

	private UIPanel Panel
	{
		get
		{
			if (panel == null)
			{
				panel = gameObject.GetFirstParentByType<UIPanel>();
			}
			return panel;
		}
	}

	/// <summary>
	/// Shared buffer; GetChildSize overwrites it on every call, and callers receive a copy because
	/// Vector2 is a struct.
	/// </summary>
	private Vector2 buf = Vector2.zero;
	private Vector2 GetChildSize(Transform child)
	{
		buf.Set(0f, 0f);
		if (child != null)
		{
			// A BoxCollider takes precedence over a UIWidget; a child with neither measures as
			// zero and is left out of Children.
			var boxCollider = child.GetComponent<BoxCollider>();
			if (boxCollider != null)
			{
				buf.Set(boxCollider.size.x, boxCollider.size.y);
			}
			else
			{
				var childWidget = child.GetComponent<UIWidget>();
				if (childWidget != null)
				{
					buf.Set(childWidget.width, childWidget.height);
				}
			}
		}
		return buf;
	}
}
