/*
 * Binds a collection found by Path to the list layout on the same object and serves its items to
 * that layout as its data provider. Bind attaches handlers to the collection's change events, sets
 * Ready, asks a focused list to focus and hands itself to the layout. After that, refresh, clear
 * and reorder events invalidate all element data, while insert and remove only recompute
 * visibility. Selection changes set Ready, refocus and raise OnSelectionChange. Unbind detaches
 * from whatever Collection currently holds, so that field must still reference the collection Bind
 * subscribed to.
 */
using System;
using EZData;
using NguiLayouts.Lists;
using NDataExtensions.StaticBinding;
using UnityEngine;

/// <summary>
/// Feeds a list layout from an NData collection. While AlphaControlRect's final alpha is below
/// 0.99, it reports zero items, refuses element setup and selection, skips bind, and unbind only
/// takes its handlers off the collection. Update rebinds once the alpha recovers.
/// </summary>
[RequireComponent(typeof(NguiLayoutListAbstract))]
public class CollectionToListLayoutBinding : NguiBindingExtended, INguiLayoutListDataProvider {
	#region Inspector variables
	[SerializeField]
	protected UIRect AlphaControlRect = null;

	[SerializeField]
	protected bool WaitForSelectionAfterBindIfListIsFocused = true;

	[SerializeField]
	protected bool DisableOnUnbind = false;
	#endregion


	#region Nonserialized variables
	protected bool LockedByAlphaControlRect {
		get {
			return AlphaControlRect != null && AlphaControlRect.finalAlpha < 0.99f;
		}
	}

	protected Collection Collection;
	#endregion


	#region Events
	public event Action OnSelectionChange;
	#endregion


	#region Public properties
	public bool Ready { get; private set; }
	#endregion


	#region INguiLayoutListDataProvider implementation
	public int Count {
		get {
			if (LockedByAlphaControlRect) {
				return 0;
			}

			return Collection != null ? Collection.ItemsCount : 0;
		}
	}

	private Context GetItem(int index) {
		if (LockedByAlphaControlRect || Collection == null) {
			return null;
		} else {
			// SetUpElement already rejects any index at or above Count before calling here.
			index = index.Clamp(0, Count);
			return Collection.GetBaseItem(index);
		}
	}

	public bool SetUpElement(NguiLayoutListsElement element) {
		if (LockedByAlphaControlRect) {
			return false;
		}

		// The data context component is added even when the method goes on to return false for an
		// out-of-range index.
		if (element.ItemDataContext == null) {
			element.gameObject.AddComponent<NguiItemDataContextWithGetter>();
		}

		var index = element.Index;
		if (index >= Count) {
			return false;
		}

		var context = GetItem(index);
		if (context == null) {
			return false;
		}

		element.SetContext(index, context);
		return true;
	}

	public int FocusIndex {
		// Reads SelectedIndex even while locked by alpha; with no collection it reports 0.
		get { return Collection != null ? Collection.SelectedIndex : 0; }
	}

	public void SelectIndex(int index) {
		if (LockedByAlphaControlRect) {
			return;
		}

		if (Collection != null) {
			Collection.SelectItem(index);
		}
	}
	#endregion


	#region MonoBehaviour binding lifecyle
	public CollectionToListLayoutBinding() {
	}

	protected override void Bind() {
		if (LockedByAlphaControlRect) {
			return;
		}

		// May return null; the layout is still given this provider, which then reports zero items
		// and sets up no elements.
		Collection = StaticCollectionBinding.FindCollection(gameObject, Path, false);
		if (Collection != null) {
			Collection.OnItemInsert += OnCollectionItemInsert;
			Collection.OnCollectionRefresh += OnCollectionRefresh;
			Collection.OnItemRemove += OnCollectionItemRemove;
			Collection.OnItemsClear += OnCollectionItemsClear;
			Collection.OnItemsReorder += OnCollectionItemsReorder;
			Collection.OnSelectionChange += OnCollectionSelectionChange;
		}

		// Ready is only set true here, never cleared, so a false result keeps any earlier Ready
		// value until a selection change sets it.
		if (IsReadyOnBind()) {
			Ready = true;
		}

		SetFocus();

		SelfListLayout.SetUpDataProvider(this, true);
		SelfListLayout.UpdateElementsVisibility();
	}

	private void OnCollectionItemsReorder(int oldPosition, int newPosition) {
		SelfListLayout.SetElementsDataInvalidAndUpdate();
	}

	private void OnCollectionItemsClear() {
		SelfListLayout.SetElementsDataInvalidAndUpdate();
	}

	private void OnCollectionItemRemove(int position) {
		SelfListLayout.UpdateElementsVisibility();
	}

	private void OnCollectionRefresh() {
		SelfListLayout.SetElementsDataInvalidAndUpdate();
	}

	private void OnCollectionItemInsert(int position, Context insertedItem) {
		SelfListLayout.UpdateElementsVisibility();
	}

	private void OnCollectionSelectionChange() {
		if (LockedByAlphaControlRect) {
			return;
		}

		Ready = true;
		SetFocus();

		SelfListLayout.UpdateElementsVisibility();

		if (OnSelectionChange != null) {
			OnSelectionChange();
		}
	}

	protected override void Unbind() {
		// Handlers come off before the lock check, so a locked unbind still detaches; in that case
		// Collection keeps its reference and element data is left as is.
		if (Collection != null) {
			Collection.OnItemInsert -= OnCollectionItemInsert;
			Collection.OnCollectionRefresh -= OnCollectionRefresh;
			Collection.OnItemRemove -= OnCollectionItemRemove;
			Collection.OnItemsClear -= OnCollectionItemsClear;
			Collection.OnItemsReorder -= OnCollectionItemsReorder;
			Collection.OnSelectionChange -= OnCollectionSelectionChange;
		}

		if (LockedByAlphaControlRect) {
			return;
		}

		Collection = null;

		SelfListLayout.SetElementsDataInvalidAndUpdate();

		// Without DisableOnUnbind, Ready survives unbind and rebind.
		if (DisableOnUnbind) {
			Ready = false;
		}
	}

	private void SetFocus() {
		if (LockedByAlphaControlRect) {
			return;
		}

		var focusedList = SelfListLayout as NguiLayoutListDraggableFocusedAbstract;
		if (focusedList != null) {
			focusedList.Focus();
		}
	}

	/// <summary>
	/// Simple lists are ready at once, and so is a focused list when
	/// WaitForSelectionAfterBindIfListIsFocused is off. With the flag on, a focused list needs a
	/// collection whose SelectedIndex is at least 0. For example, a focused list with the flag on
	/// and SelectedIndex -1 returns false until a selection change arrives.
	/// </summary>
	private bool IsReadyOnBind() {
		var isFocusedList = SelfListLayout is NguiLayoutListDraggableFocusedAbstract;
		var alwaysReadyFocusedList = isFocusedList && !WaitForSelectionAfterBindIfListIsFocused;
		var readyTriggeredFocusedList = isFocusedList && WaitForSelectionAfterBindIfListIsFocused && Collection != null && Collection.SelectedIndex >= 0;
		var isSimpleList = !isFocusedList;
		return isSimpleList || alwaysReadyFocusedList || readyTriggeredFocusedList;
	}

	/// <summary>
	/// Set on every frame the lock holds; the first unlocked frame clears it and calls
	/// UpdateBinding exactly once.
	/// </summary>
	private bool reUpdate;

	private void Update() {
		if (LockedByAlphaControlRect) {
			reUpdate = true;
		} else if (reUpdate) {
			reUpdate = false;
			UpdateBinding();
		}
	}
	#endregion
}
