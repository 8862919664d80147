using System;
using UnityEngine;

/// <summary>
/// Rolls a scroll view's content on its own (credits, legal text): from the start, at a steady
/// speed along the scroll view's axis, pausing while the player drags it. Once the content's end
/// is reached, the roll stops and OnScrollFinish is raised, once.
/// </summary>
[RequireComponent(typeof(UIScrollView))]
public class UIScrollViewAutoScroller : MonoBehaviour
{
	[SerializeField]
	private float speed = 50f;

	private UIScrollView scrollView;
	private bool finished;

	public event Action OnScrollFinish;

	private void Start()
	{
		scrollView = GetComponent<UIScrollView>();
		scrollView.ResetPosition();
	}

	private void Update()
	{
		if (finished || scrollView == null || scrollView.isDragging)
		{
			return;
		}

		var step = speed * Time.deltaTime;
		// Content moves up (vertical) or left (horizontal) to show what follows.
		var move = scrollView.movement == UIScrollView.Movement.Horizontal ? new Vector3(-step, 0f, 0f) : new Vector3(0f, step, 0f);
		scrollView.MoveRelative(move);
		if (scrollView.RestrictWithinBounds(true))
		{
			finished = true;
			if (OnScrollFinish != null)
			{
				OnScrollFinish();
			}
		}
	}
}
