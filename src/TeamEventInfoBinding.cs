/*
 * Rebuilds the opponent rows for the selected event of a bound collection. Awake, OnEnable, Bind
 * and each selection change only raise needRefresh. Update does the rebuild on the first frame
 * that has a selected item, so several changes in one frame cause a single rebuild. Refresh clears
 * the old rows, creates one prefab copy per opponent bound to that opponent's data, then calls
 * UpdateEnvironment.
 */
using System;
using EZData;
using UnityEngine;

public class TeamEventInfoBinding : NguiBindingWithCenterers
{
	[SerializeField]
	private GameObject objectEventInfo;

	[SerializeField]
	private GameObject prefabOpponent;

	private Collection<NDataGameEvent> collection;

	private bool needRefresh;

	private void OnEnable()
	{
		this.needRefresh = true;
	}

	public override void Awake()
	{
		this.AllowUpdateCenterers = false;
		this.UpdateSelfLayout = true;
		this.UpdateParentLayout = false;
		this.needRefresh = true;
	}

	protected override void Bind()
	{
		this.collection = (this.FindCollection(this.GetPath(null), null, null, null, null) as Collection<NDataGameEvent>);
		if (this.collection != null)
		{
			this.collection.OnSelectionChange += this.OnSelectionChange;
			this.needRefresh = true;
		}
	}

	protected override void Unbind()
	{
		if (this.collection != null)
		{
			this.collection.OnSelectionChange -= this.OnSelectionChange;
		}
		// With the collection gone, Update stops refreshing until the next Bind.
		this.collection = null;
	}

	private void OnSelectionChange()
	{
		if (this.collection != null)
		{
			this.needRefresh = true;
		}
	}

	private void Clear()
	{
		// Every child is hidden; the info object and the prefab stay as children, and any other
		// child is detached and destroyed.
		for (int i = 0; i < base.CachedTransform.childCount; i++)
		{
			Transform child = base.CachedTransform.GetChild(i);
			child.gameObject.SetActive(false);
			if (!child.gameObject.Equals(this.objectEventInfo) && !child.gameObject.Equals(this.prefabOpponent))
			{
				child.parent = null;
				UnityEngine.Object.Destroy(child.gameObject);
				// Detaching shortens the child list, so the index goes back to the front before
				// the scan goes on.
				i = 0;
			}
		}
	}

	private void Update()
	{
		if (this.needRefresh && this.collection != null && this.collection.SelectedItem != null)
		{
			this.Refresh();
			this.needRefresh = false;
		}
	}

	private void Refresh()
	{
		this.Clear();
		NDataGameEvent selectedItem = this.collection.SelectedItem;
		this.objectEventInfo.SetActive(true);
		for (int i = 0; i < selectedItem.Opponents.Count; i++)
		{
			NDataGameEventOpponent item = selectedItem.Opponents.GetItem(i);
			GameObject gameObject = this.prefabOpponent.Instantiate(base.CachedTransform);
			// The zero-padded index keeps rows in order by name; index 7 gives "007-Opponent".
			gameObject.name = i.ToString("000") + "-Opponent";
			gameObject.SetActive(true);
			NguiItemDataContext component = gameObject.GetComponent<NguiItemDataContext>();
			component.SetContext(item);
			component.SetIndex(i);
		}
		this.UpdateEnvironment();
	}
}
