using UnityEngine;

/// <summary>
/// The navigation of the whole UI: the arrow keys (a TV remote's or gamepad's D-pad) move the
/// highlight between the items of the shown screens, the select button presses the highlighted
/// item, and a ButtonHighlighter frame marks it. Instance is the one in the scene, made on first
/// use when the scene has none.
/// </summary>
public class N2OUINavigationRoot : N2OUINavigation
{
	private static N2OUINavigationRoot instance;

	[Inject]
	private SystemTools systemTools;

	[SerializeField]
	private ButtonHighlighter highlighter;

	public static N2OUINavigationRoot Instance
	{
		get
		{
			if (instance == null)
			{
				instance = FindObjectOfType<N2OUINavigationRoot>();
				if (instance == null)
				{
					instance = new GameObject("N2OUINavigationRoot").AddComponent<N2OUINavigationRoot>();
				}
			}
			return instance;
		}
	}

	/// <summary>
	/// One step for each arrow key press, so holding a key moves only once.
	/// </summary>
	protected override Vector2 GetNavigation()
	{
		if (Input.GetKeyDown(KeyCode.UpArrow)) return Vector2.up;
		if (Input.GetKeyDown(KeyCode.DownArrow)) return Vector2.down;
		if (Input.GetKeyDown(KeyCode.LeftArrow)) return Vector2.left;
		if (Input.GetKeyDown(KeyCode.RightArrow)) return Vector2.right;
		return Vector2.zero;
	}

	public override void Highlight(N2OUINavigationItem item)
	{
		base.Highlight(item);
		if (highlighter != null)
		{
			highlighter.Show(item.transform, item.UseColliderForHighlighter);
		}
	}

	/// <summary>
	/// Moves the highlight to item, only while a gamepad is present: touch and mouse players see
	/// no highlight. A null item changes nothing.
	/// </summary>
	public void HighlightIfGamepad(N2OUINavigationItem item)
	{
		if (item == null || !systemTools.IsGamepadPresent())
		{
			return;
		}
		if (currentItem != null && currentItem != item)
		{
			currentItem.Highlight(false);
		}
		Highlight(item);
	}

	public void HideHighlight()
	{
		if (currentItem != null)
		{
			currentItem.Highlight(false);
		}
		currentItem = null;
		if (highlighter != null)
		{
			highlighter.Hide();
		}
	}
}
