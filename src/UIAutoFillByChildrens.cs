/*
 * Runs in edit mode too and spreads active UIWidget children across this object's widget by
 * setting their left/right or top/bottom anchors to fractions of the parent. Padding and span are
 * fractions of the parent's size. Update turns values outside that range into fractions of the
 * current width or height, and it refills the layout while needRefill is set. Execute clears the
 * cached child list and sets needRefill.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[ExecuteInEditMode]
public class UIAutoFillByChildrens : MonoBehaviour
{
	public enum AdjustSides
	{
		LeftRight,
		TopBottom,
		All,
	}

	[SerializeField]
	private AdjustSides adjustSides = AdjustSides.All;

	[SerializeField]
	private float paddingLeft;
	[SerializeField]
	private float paddingRight;
	[SerializeField]
	private float paddingTop;
	[SerializeField]
	private float paddingBottom;
	[SerializeField]
	private Vector2 span = Vector2.zero;

	private UIWidget _widget;
	private UIWidget widget		
	{
		get
		{
			if (_widget == null)
			{
				_widget = GetComponent<UIWidget>();
			}
			return _widget;
		}
	}
	private Rect _rect = new Rect();
	/// <summary>
	/// Recomputed from the widget bounds on every access; without a widget it returns the last
	/// value it held.
	/// </summary>
	private Rect rect
	{
		get
		{
			if (widget != null)
			{
				var bounds = widget.CalculateBounds();
				_rect.Set(
					x: bounds.center.x - bounds.size.x / 2f,
					y: bounds.center.y - bounds.size.y / 2f,
					width: bounds.size.x,
					height: bounds.size.y);
			}

			return _rect;
		}
	}

	private readonly List<string> _childrens = new List<string>();
	private List<string> childrens
	{
		get
		{
			if (_childrens.Count != transform.childCount)
			{
				_childrens.Clear();
				foreach (Transform child in transform)
				{
					if (child.gameObject.activeSelf)
					{
						var widget = child.GetComponent<UIWidget>();

						if (widget != null)
						{
							_childrens.Add(child.name);

							var label = child.GetComponent<UILabel>();
							if (label != null)
							{
								// Removing the handler before adding it keeps each label
								// subscribed only once across rebuilds.
								label.onChange -= Refill;
								label.onChange += Refill;
							}
						}
					}
				}

				_childrens.Sort();
			}

			return _childrens;
		}
	}

	private int prevFrameChildCount;
	bool needRefill = true;

	private void Update()
	{
		if (transform.childCount != prevFrameChildCount)
		{
			Execute();
		}

		if (span.x < -1f || span.x > 1f)
		{
			// Converts a pixel span into a fraction while keeping its sign: span.x 50 on a
			// 200-wide rect becomes 0.25, and anything at or past the width becomes ±1.
			span.x = Mathf.Sign(span.x) * Mathf.Clamp01(Mathf.Abs(span.x) / rect.width);
			Execute();
		}
		if (span.y < -1f || span.y > 1f)
		{
			span.y = Mathf.Sign(span.y) * Mathf.Clamp01(Mathf.Abs(span.y) / rect.height);
			Execute();
		}

		if (paddingLeft < 0f || paddingLeft > 1f)
		{
			// Example: paddingLeft 20 on a 200-wide rect becomes 0.1; negative values are taken by
			// absolute size.
			paddingLeft = Mathf.Clamp01(Mathf.Abs(paddingLeft) / rect.width);
			Execute();
		}
		if (paddingRight < 0f || paddingRight > 1f)
		{
			paddingRight = Mathf.Clamp01(Mathf.Abs(paddingRight) / rect.width);
			Execute();
		}
		if (paddingTop < 0f || paddingTop > 1f)
		{
			paddingTop = Mathf.Clamp01(Mathf.Abs(paddingTop) / rect.height);
			Execute();
		}
		if (paddingBottom < 0f || paddingBottom > 1f)
		{
			paddingBottom = Mathf.Clamp01(Mathf.Abs(paddingBottom) / rect.height);
			Execute();
		}

		if (needRefill)
		{
			Refill();
		}

	}

	[ContextMenu("Execute")]
	public void Execute()
	{
		prevFrameChildCount = 0;
		_childrens.Clear();
		needRefill = true;
	}

	void Refill()
	{
		if (adjustSides == AdjustSides.LeftRight)
		{
			FillLeftRight();
		}
		else if (adjustSides == AdjustSides.TopBottom)
		{
			FillTopBottom();
		}
		else if (adjustSides == AdjustSides.All)
		{
			FillAll();
		}
	}

	void FillLeftRight()
	{
		var parent = widget.transform;
		var count = childrens.Count;
		var space = 1f - paddingRight - paddingLeft;
		var dx = space / count;

		if (MathfUtils.IsZero(span.x) == false)
		{
			// Example: paddings 0.1 each, three children, span 0.05 give space 0.8 and dx
			// (0.8-0.1)/3 ≈ 0.233, so the first child spans 0.1 to 0.333 and the next one starts
			// at 0.383.
			dx = (space - span.x * (count - 1)) / count;
		}
		
		var offset = paddingLeft;

		foreach (var childName in childrens)
		{
			var child = transform.FindChild(childName);
			var childRect = child.GetComponent<UIRect>();
			
			childRect.leftAnchor.target = parent;
			childRect.leftAnchor.absolute = 0;
			childRect.leftAnchor.relative = offset;
			
			childRect.rightAnchor.target = parent;
			childRect.rightAnchor.absolute = 0;
			childRect.rightAnchor.relative = offset + dx;

			offset += dx;
			offset += span.x;
		}
	}

	void FillTopBottom()
	{
		var parent = widget.transform;
		var count = childrens.Count;
		var space = 1f - paddingTop - paddingBottom;
		var dx = space / count;

		if (MathfUtils.IsZero(span.y) == false)
		{
			dx = (space - span.y * (count - 1)) / count;
		}

		// Relative 1 is the parent's top edge, so children stack downward from just below the top
		// padding.
		var offset = 1f - paddingTop;

		foreach (var childName in childrens)
		{
			var child = transform.FindChild(childName);
			var childRect = child.GetComponent<UIRect>();
			
			childRect.topAnchor.target = parent;
			childRect.topAnchor.absolute = 0;
			childRect.topAnchor.relative = offset;
			
			childRect.bottomAnchor.target = parent;
			childRect.bottomAnchor.absolute = 0;
			childRect.bottomAnchor.relative = offset - dx;

			offset -= dx;
			offset -= span.y;
		}
	}

	void FillAll()
	{

	}
}
