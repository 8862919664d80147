/*
 * A navigation item whose selection does nothing; highlighting it sends OnClick to this
 * GameObject's components, so a highlight acts as a click.
 */
using System;

using UnityEngine;

using Object = UnityEngine.Object;


public class N2OUINavigationHighlightToSelect : N2OUINavigationItem
{
    public override void Select()
    {
    }

    public override void Highlight(bool h)
    {
		if (h)
			SendMessage ("OnClick", SendMessageOptions.DontRequireReceiver);
	}
}
