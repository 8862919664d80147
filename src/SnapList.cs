using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A uGUI scroll list that lines up its items and snaps one of them to the view along the scroll
/// axis: its start to the view's start, its end to the view's end, or its centre to the centre. A
/// snap happens at once or as a short animation, and the list stays inside its scroll bounds.
/// </summary>
[RequireComponent(typeof(ScrollRect))]
public class SnapList : MonoBehaviour
{
	public enum SelectType
	{
		SnapImmediate,
		RunAnimation
	}

	private enum SnapPoint
	{
		Min,
		Max,
		Center
	}

	[SerializeField]
	private float animationDuration = 0.25f;

	private ScrollRect scroll;
	private RectTransform snappedItem;
	private SnapPoint snappedPoint;
	private Coroutine snapAnimation;

	public ScrollRect Scroll
	{
		get { return scroll != null ? scroll : (scroll = GetComponent<ScrollRect>()); }
	}

	public ScrollRect ScrollRect
	{
		get { return Scroll; }
	}

	public RectTransform ContentRoot
	{
		get { return Scroll.content; }
	}

	/// <summary>
	/// Starts over: any snap animation stops, the list stands still at its start and no item counts
	/// as snapped.
	/// </summary>
	public void Init()
	{
		StopSnapAnimation();
		snappedItem = null;
		Scroll.StopMovement();
		ContentRoot.anchoredPosition = Vector2.zero;
	}

	/// <summary>
	/// Lays the items out again after they changed and keeps the list inside its bounds. With
	/// keepSnapped, the item snapped last (while it is still in the list) is snapped again at once.
	/// </summary>
	public void Align(bool keepSnapped = true)
	{
		LayoutRebuilder.ForceRebuildLayoutImmediate(ContentRoot);
		if (keepSnapped && snappedItem != null && snappedItem.parent == ContentRoot)
		{
			Snap(snappedItem, snappedPoint, SelectType.SnapImmediate, null);
			return;
		}
		var viewRect = Scroll.viewport != null ? Scroll.viewport : (RectTransform)Scroll.transform;
		ContentRoot.anchoredPosition = Scroll.ClampContentPositionInScrollBounds(viewRect, ContentRoot.anchoredPosition);
	}

	/// <summary>
	/// Destroys every item of the list.
	/// </summary>
	public void RemoveContent()
	{
		StopSnapAnimation();
		snappedItem = null;
		for (int i = ContentRoot.childCount - 1; i >= 0; i--)
		{
			var child = ContentRoot.GetChild(i).gameObject;
			child.transform.SetParent(null, false);
			Destroy(child);
		}
	}

	public void SnapToMinBound(int index = 0, SelectType type = SelectType.SnapImmediate, Action onSnapped = null)
	{
		Snap(ItemAt(index), SnapPoint.Min, type, onSnapped);
	}

	public void SnapToMinBound(RectTransform item, SelectType type = SelectType.SnapImmediate, Action onSnapped = null)
	{
		Snap(item, SnapPoint.Min, type, onSnapped);
	}

	public void SnapToMaxBound(int index, SelectType type = SelectType.SnapImmediate, Action onSnapped = null)
	{
		Snap(ItemAt(index), SnapPoint.Max, type, onSnapped);
	}

	public void SnapToMaxBound(RectTransform item, SelectType type = SelectType.SnapImmediate, Action onSnapped = null)
	{
		Snap(item, SnapPoint.Max, type, onSnapped);
	}

	public void SnapCenter(int index, SelectType type = SelectType.SnapImmediate, Action onSnapped = null)
	{
		Snap(ItemAt(index), SnapPoint.Center, type, onSnapped);
	}

	public void SnapCenter(RectTransform item, SelectType type = SelectType.SnapImmediate, Action onSnapped = null)
	{
		Snap(item, SnapPoint.Center, type, onSnapped);
	}

	private RectTransform ItemAt(int index)
	{
		return index >= 0 && index < ContentRoot.childCount ? ContentRoot.GetChild(index) as RectTransform : null;
	}

	/// <summary>
	/// A missing item snaps nothing, and onSnapped is not called.
	/// </summary>
	private void Snap(RectTransform item, SnapPoint point, SelectType type, Action onSnapped)
	{
		if (item == null)
		{
			return;
		}
		StopSnapAnimation();
		snappedItem = item;
		snappedPoint = point;

		var start = ContentRoot.anchoredPosition;
		switch (point)
		{
			case SnapPoint.Min:
				Scroll.SnapTileMin(item);
				break;
			case SnapPoint.Max:
				Scroll.SnapTileMax(item);
				break;
			default:
				Scroll.SnapTileCenter(item);
				break;
		}

		if (type == SelectType.RunAnimation && animationDuration > 0f && isActiveAndEnabled)
		{
			var target = ContentRoot.anchoredPosition;
			ContentRoot.anchoredPosition = start;
			snapAnimation = StartCoroutine(AnimateSnap(start, target, onSnapped));
		}
		else if (onSnapped != null)
		{
			onSnapped();
		}
	}

	private IEnumerator AnimateSnap(Vector2 start, Vector2 target, Action onSnapped)
	{
		for (float time = 0f; time < animationDuration; time += Time.deltaTime)
		{
			ContentRoot.anchoredPosition = Vector2.Lerp(start, target, Mathf.SmoothStep(0f, 1f, time / animationDuration));
			yield return null;
		}
		ContentRoot.anchoredPosition = target;
		snapAnimation = null;
		if (onSnapped != null)
		{
			onSnapped();
		}
	}

	private void StopSnapAnimation()
	{
		if (snapAnimation != null)
		{
			StopCoroutine(snapAnimation);
			snapAnimation = null;
		}
	}
}
