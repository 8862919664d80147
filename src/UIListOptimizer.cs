/*
 * Keeps a scrolled list light by deactivating children that lie outside the panel's clip area,
 * with a margin of one item, and reactivating them as they scroll in. Start subscribes UpdateList
 * to clip movement. It also makes the grid or UIAutoCenterChildrens lay out inactive items, so
 * hidden items keep their places. After each reposition the panel's widgetsAreStatic flag is
 * cleared, and OnWidgetsUpdated puts the original value back five seconds later.
 */
using System.Collections;
using UnityEngine;

public class UIListOptimizer : MonoBehaviour
{
	private float itemSize;
	private UIScrollView scrollView;
	private bool staticWidgets;
	private bool staticWidgetsChanging;

	void Start()
	{
		UIPanel panel = NGUITools.FindInParents<UIPanel>(gameObject);
		panel.onClipMove += UpdateList;
		staticWidgets = panel.widgetsAreStatic;
		// Plain assignment, so any handler already set on onWidgetsUpdated is replaced.
		panel.onWidgetsUpdated = OnWidgetsUpdated;
		scrollView = panel.GetComponent<UIScrollView>();
		scrollView.considerInactive = true;

		var grid = GetComponent<UIGrid>();
		if (grid)
		{
			grid.hideInactive = false;
			grid.onReposition += OnReposition;
		}

		var centerer = GetComponent<UIAutoCenterChildrens>();
		if (centerer)
		{
			centerer.considerInactive = true;
			centerer.onReposition += OnReposition;
		}
	}

	private void OnWidgetsUpdated()
	{
		if (!staticWidgetsChanging && scrollView.panel.widgetsAreStatic != staticWidgets)
		{
			staticWidgetsChanging = true;
			StartCoroutine(DoRestoreStaticWidgets());
		}
	}

	IEnumerator DoRestoreStaticWidgets()
	{
		yield return new WaitForSeconds(5f); //	костыль для того, чтобы геймплей успел после rebuildMod=true закончиться, а потом уже закрыть хак с перерисовкой
		scrollView.panel.widgetsAreStatic = staticWidgets;
		staticWidgetsChanging = false;
	}

	private void OnReposition()
	{
		UpdateList(scrollView.panel);
		scrollView.panel.widgetsAreStatic = false;
	}

	private void UpdateList(UIPanel panel)
	{
		if (transform.childCount == 0)
			return;

		var axis = scrollView.movement == UIScrollView.Movement.Horizontal ? 0 : 1;

		// Measured once, from the first child along the scroll axis, and reused for every child.
		if (itemSize == 0)
			itemSize = NGUIMath.CalculateRelativeWidgetBounds(transform.GetChild(0)).size[axis];

		var cornersInLocalSpace = panel.worldCorners;
		for (var i = 0; i < cornersInLocalSpace.Length; i++)
			cornersInLocalSpace[i] = transform.InverseTransformPoint(cornersInLocalSpace[i]);

		// Example: horizontal scrolling, clip corners at local x -300 and 300, itemSize 100: a
		// child stays active only while its x lies strictly between -400 and 400.
		var topLeftCorner = cornersInLocalSpace[0][axis] - itemSize;
		var bottomRightCorner = cornersInLocalSpace[2][axis] + itemSize;

		foreach (Transform t in transform)
		{
			var active = (t.localPosition[axis] > topLeftCorner) && (t.localPosition[axis] < bottomRightCorner);
			if (t.gameObject.activeSelf == active)
				continue;

			NGUITools.SetActive(t.gameObject, active, false);

			// Newly shown items refresh their bindings, since bound values may have changed while
			// they were inactive.
			if (active)
			{
				var bindings = t.GetComponentsInChildren<NguiBinding>();

				if (bindings != null)
				{
					foreach (var binding in bindings)
						binding.UpdateBinding();
				}
			}
		}
	}
}
