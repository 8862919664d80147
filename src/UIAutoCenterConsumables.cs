/*
 * Shrinks the heights of active children whose names contain "Consumable-" when there are more
 * than two of them, and switches to two rows when there are more than four, before the base layout
 * runs.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UIAutoCenterConsumables : UIAutoCenterChildrens
{
	private readonly Dictionary<UIWidget, int> originalHeights = new Dictionary<UIWidget, int>();

	protected override void Reposition()
	{
		if (enabled == false || InProgress)
			return;
		var consumables = transform.gameObject.GetAllChildrenByNamePart("Consumable-").Where(c => c.activeSelf).ToList();
		if (consumables.Count > 2)
		{
			foreach (var consumable in consumables)
			{
				var widget = consumable.GetComponent<UIWidget>();
				int baseHeight;
				// The first height seen for each widget is kept, so repeated passes scale from it:
				// 100 stays at 65 instead of becoming 65 and then 42.
				if (!originalHeights.TryGetValue(widget, out baseHeight))
				{
					baseHeight = widget.height;
					originalHeights[widget] = baseHeight;
				}
				widget.height = (int)(baseHeight * (consumables.Count > 3 ? 0.65f : 0.85f));
			}

			if (consumables.Count > 4)
			{
				rows = 2;
			}
		}
		base.Reposition();
	}
}
