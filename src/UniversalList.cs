using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A list filled from code: AddElement makes an item from the prefab under the list's layout and
/// keeps the caller's data with it; a tap on an item reports a click and, for a selectable item,
/// selects it. ForceAlign lays the items out once they are all added.
/// </summary>
public class UniversalList : MonoBehaviour
{
	[SerializeField]
	private UListItemBehaviour itemPrefab;

	[SerializeField]
	private NguiLayouts.NguiLayout layout;

	private readonly List<UListItem> items = new List<UListItem>();

	private UListItem selectedItem;

	public event Action<UListItem> OnItemClick;

	public event Action OnSelectionChange;

	public GameObject SelectedItemGO
	{
		get { return selectedItem != null ? selectedItem.ItemBehaviour.gameObject : null; }
	}

	/// <summary>
	/// Adds an item at the end and hands it to onCreated before returning it.
	/// </summary>
	public UListItem AddElement(bool selectable, object customData, Action<UListItem> onCreated = null)
	{
		var parent = layout != null ? layout.transform : transform;
		var behaviour = Instantiate(itemPrefab, parent);
		behaviour.gameObject.name = itemPrefab.name + "-" + items.Count;
		behaviour.gameObject.SetActive(true);
		var item = new UListItem(this, items.Count, selectable, customData, behaviour);
		behaviour.Item = item;
		items.Add(item);
		if (onCreated != null)
		{
			onCreated(item);
		}
		return item;
	}

	/// <summary>
	/// Destroys every item; the selection goes with them.
	/// </summary>
	public void Clear()
	{
		foreach (var item in items)
		{
			Destroy(item.ItemBehaviour.gameObject);
		}
		items.Clear();
		if (selectedItem != null)
		{
			selectedItem = null;
			if (OnSelectionChange != null)
			{
				OnSelectionChange();
			}
		}
	}

	public void ForceAlign()
	{
		if (layout != null)
		{
			layout.ForceExecute();
		}
	}

	internal void Click(UListItem item)
	{
		if (item.Selectable && item != selectedItem)
		{
			selectedItem = item;
			if (OnSelectionChange != null)
			{
				OnSelectionChange();
			}
		}
		if (OnItemClick != null)
		{
			OnItemClick(item);
		}
	}
}
