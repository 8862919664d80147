/*
 * Checks the UITable's child count every frame and, when it changes, re-enables the table and
 * repositions it.
 */
using UnityEngine;

public class UITableRefresher : MonoBehaviour
{
	private UITable table;
	private int previousFrameCount;

	private void Start ()
	{
		table = GetComponent<UITable>();
		previousFrameCount = table.children.Count;
	}

	private void Update ()
	{
		if (table.children.Count != previousFrameCount)
		{
			table.enabled = true;
			table.Reposition();
			previousFrameCount = table.children.Count;
		}
	}
}
