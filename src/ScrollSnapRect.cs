using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Pages side by side in a horizontal scroll rect: the view snaps to the nearest page, and each
/// page selection button (one a page, in page order) moves to its page.
/// </summary>
[RequireComponent(typeof(ScrollRect))]
public class ScrollSnapRect : MonoBehaviour
{
	private Button[] pageSelectionButtons;
	private ScrollRect scrollRect;

	public int CurrentPage { get; private set; }

	/// <summary>
	/// The buttons are read when the snap starts, so the array may be filled after it is set.
	/// </summary>
	public Button[] PageSelectionButtons
	{
		get { return pageSelectionButtons; }
		set { pageSelectionButtons = value; }
	}

	private int PageCount
	{
		get { return pageSelectionButtons != null ? pageSelectionButtons.Length : 1; }
	}

	private void Start()
	{
		scrollRect = GetComponent<ScrollRect>();
		if (pageSelectionButtons == null)
		{
			return;
		}
		for (int i = 0; i < pageSelectionButtons.Length; i++)
		{
			int page = i;
			if (pageSelectionButtons[i] != null)
			{
				pageSelectionButtons[i].onClick.AddListener(() => SetPage(page));
			}
		}
		SetPage(0);
	}

	public void SetPage(int page)
	{
		CurrentPage = Mathf.Clamp(page, 0, PageCount - 1);
		if (scrollRect != null && PageCount > 1)
		{
			scrollRect.horizontalNormalizedPosition = (float)CurrentPage / (PageCount - 1);
		}
		if (pageSelectionButtons == null)
		{
			return;
		}
		for (int i = 0; i < pageSelectionButtons.Length; i++)
		{
			if (pageSelectionButtons[i] != null)
			{
				pageSelectionButtons[i].interactable = i != CurrentPage;
			}
		}
	}

	/// <summary>
	/// When a drag ends, the view settles on the page nearest to where it was left.
	/// </summary>
	public void OnEndDrag()
	{
		if (scrollRect != null && PageCount > 1)
		{
			SetPage(Mathf.RoundToInt(scrollRect.horizontalNormalizedPosition * (PageCount - 1)));
		}
	}
}
