using UnityEngine;

/// <summary>
/// Something a gamepad or TV remote can move to and select. Explicit neighbours, when set for the
/// pressed direction, are taken before any search by position.
/// </summary>
public abstract class NGUINavigationItem : MonoBehaviour
{
	public NGUINavigationItem up;
	public NGUINavigationItem down;
	public NGUINavigationItem left;
	public NGUINavigationItem right;

	public abstract void Select();

	public abstract void Highlight(bool h);
}
