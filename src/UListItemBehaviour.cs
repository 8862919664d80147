using UnityEngine;

/// <summary>
/// On the object of a UniversalList item: a press and release on it is the item's click.
/// </summary>
public class UListItemBehaviour : MonoBehaviour
{
	private bool pressed;

	public UListItem Item { get; set; }

	private void OnPress(bool isPressed)
	{
		if (isPressed)
		{
			pressed = true;
		}
		else if (pressed)
		{
			pressed = false;
			if (Item != null)
			{
				Item.List.Click(Item);
			}
		}
	}
}
