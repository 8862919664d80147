/*
 * Limits the alpha animator's panels to those found by a depth-first walk from this object,
 * leaving out every object in the exception list together with its whole subtree.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIViewAnimatorAlphaExcept : UIViewAnimatorAlpha 
{
	[SerializeField]
	private List<GameObject> exceptionObjectsForPanelsSearch;

	protected override void FillPanels()
	{
		var tmpPanels = new List<UIPanel>();
		GetPanelsInObject(this.gameObject, ref tmpPanels);

		Panels = tmpPanels.ToArray();
	}
	private void GetPanelsInObject(GameObject GO, ref List<UIPanel> result)
	{
		// A listed object stops the recursion here, so panels on its descendants are skipped too.
		if (exceptionObjectsForPanelsSearch.Contains(GO)) return;

		var panel = GO.GetComponent<UIPanel>();
		if (panel != null) result.Add(panel);

		foreach (Transform childTransform in GO.transform)
		{
			GetPanelsInObject(childTransform.gameObject, ref result);
		}
	}
}
