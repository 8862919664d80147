using UnityEngine;

/// <summary>
/// A NoBindingButton as a navigation item: selecting it clicks the button. Highlighting has no
/// visual effect of its own.
/// </summary>
[RequireComponent(typeof(NoBindingButton))]
public class NGUINavigationNoBindingButton : N2OUINavigationItem
{
	private NoBindingButton button;

	public override void Select()
	{
		this.GetComponentIfNull<NoBindingButton>(ref button);
		button.EmulatePress();
	}

	public override void Highlight(bool h) { }
}
