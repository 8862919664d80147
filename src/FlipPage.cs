using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A strip of pages of which one is in view: flipping to a page slides the strip so that the page
/// stands where the strip's origin is. CurrentPage changes as the flip starts; Animating stays set
/// until the slide ends.
/// </summary>
public class FlipPage : MonoBehaviour
{
	[SerializeField]
	private List<RectTransform> pages = new List<RectTransform>();

	[SerializeField]
	private float flipDuration = 0.3f;

	private Coroutine flip;

	/// <summary>
	/// The pages in order: the ones set in the inspector, or else the strip's children.
	/// </summary>
	public List<RectTransform> Pages
	{
		get
		{
			if (pages.Count == 0)
			{
				foreach (Transform child in transform)
				{
					var page = child as RectTransform;
					if (page != null)
					{
						pages.Add(page);
					}
				}
			}
			return pages;
		}
	}

	public int CurrentPage { get; private set; }

	public bool Animating { get; private set; }

	public void NextPage(Action onFlipped = null)
	{
		GoToPage(CurrentPage + 1, onFlipped);
	}

	public void PrevPage(Action onFlipped = null)
	{
		GoToPage(CurrentPage - 1, onFlipped);
	}

	/// <summary>
	/// Slides to the page; an index outside the pages is clamped to the first or last one.
	/// </summary>
	public void GoToPage(int index, Action onFlipped = null)
	{
		Flip(index, true, onFlipped);
	}

	public void GoToPageImmediate(int index)
	{
		Flip(index, false, null);
	}

	private void Flip(int index, bool animate, Action onFlipped)
	{
		if (Pages.Count == 0)
		{
			return;
		}
		CurrentPage = Mathf.Clamp(index, 0, Pages.Count - 1);
		if (flip != null)
		{
			StopCoroutine(flip);
			flip = null;
		}

		var strip = (RectTransform)transform;
		var target = -(Vector2)Pages[CurrentPage].localPosition;
		if (animate && flipDuration > 0f && isActiveAndEnabled)
		{
			flip = StartCoroutine(Slide(strip, target, onFlipped));
			return;
		}
		strip.anchoredPosition = target;
		Animating = false;
		if (onFlipped != null)
		{
			onFlipped();
		}
	}

	private IEnumerator Slide(RectTransform strip, Vector2 target, Action onFlipped)
	{
		Animating = true;
		var start = strip.anchoredPosition;
		for (float time = 0f; time < flipDuration; time += Time.deltaTime)
		{
			strip.anchoredPosition = Vector2.Lerp(start, target, Mathf.SmoothStep(0f, 1f, time / flipDuration));
			yield return null;
		}
		strip.anchoredPosition = target;
		Animating = false;
		flip = null;
		if (onFlipped != null)
		{
			onFlipped();
		}
	}
}
