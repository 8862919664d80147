// Stand-in for the EZData plug-in (NData): bindable lists of contexts with a selection, telling their bindings of every change.
using System;
using System.Collections.Generic;

namespace EZData
{
    public delegate void ItemInsertDelegate(int position, Context insertedItem);
    public delegate void ItemRemoveDelegate(int position);
    public delegate void ItemsClearDelegate();
    public delegate void ItemsReorderDelegate(int oldPosition, int newPosition);
    public delegate void SelectionChangeDelegate();
    public delegate void CollectionRefreshDelegate();

    /// <summary>A list of contexts as a binding sees it, whatever the item type.</summary>
    public abstract class Collection : Context
    {
        public event ItemInsertDelegate OnItemInsert;
        public event ItemRemoveDelegate OnItemRemove;
        public event ItemsClearDelegate OnItemsClear;
        public event ItemsReorderDelegate OnItemsReorder;
        public event SelectionChangeDelegate OnSelectionChange;
        public event CollectionRefreshDelegate OnCollectionRefresh;

        /// <summary>While set, changes are made silently; InvokeOnCollectionRefresh then tells the bindings at once.</summary>
        public bool EventsBlocked { get; set; }

        public int SelectedIndex { get; protected set; } = -1;

        public abstract int ItemsCount { get; }
        public abstract Context GetBaseItem(int index);
        public abstract IEnumerable<Context> BaseItems { get; }

        /// <summary>While set, SelectItem leaves the selection as it is.</summary>
        public bool SelectionLocked { get; set; }

        /// <summary>Selects the item at the index; an index outside the list clears the selection.</summary>
        public void SelectItem(int index)
        {
            if (SelectionLocked) return;
            Select(index, false);
        }

        /// <summary>Tells the bindings when the index changes, or always where the selected item itself went away.</summary>
        protected void Select(int index, bool itemChanged)
        {
            if (index < 0 || index >= ItemsCount) index = -1;
            if (index == SelectedIndex && !itemChanged) return;
            SelectedIndex = index;
            if (!EventsBlocked) OnSelectionChange?.Invoke();
        }

        public void InvokeOnCollectionRefresh()
        {
            OnCollectionRefresh?.Invoke();
        }

        protected void Inserted(int position, Context item)
        {
            if (!EventsBlocked) OnItemInsert?.Invoke(position, item);
        }

        protected void Removed(int position)
        {
            if (!EventsBlocked) OnItemRemove?.Invoke(position);
        }

        protected void Cleared()
        {
            if (!EventsBlocked) OnItemsClear?.Invoke();
        }

        protected void Reordered(int oldPosition, int newPosition)
        {
            if (!EventsBlocked) OnItemsReorder?.Invoke(oldPosition, newPosition);
        }
    }

    /// <summary>
    /// With autoSelect the first item added to an empty list is selected, and removing the
    /// selected item selects its neighbour; without it the selection stays as set.
    /// </summary>
    public class Collection<T> : Collection where T : Context
    {
        readonly List<T> items = new List<T>();
        readonly bool autoSelect;

        public Collection() { }

        public Collection(bool autoSelect)
        {
            this.autoSelect = autoSelect;
        }

        public int Count { get { return items.Count; } }
        public override int ItemsCount { get { return items.Count; } }
        public IEnumerable<T> Items { get { return items; } }
        public override IEnumerable<Context> BaseItems { get { return items; } }

        public T SelectedItem { get { return SelectedIndex < 0 ? null : items[SelectedIndex]; } }

        public T GetItem(int index)
        {
            return index < 0 || index >= items.Count ? null : items[index];
        }

        public override Context GetBaseItem(int index)
        {
            return GetItem(index);
        }

        public void Add(T item)
        {
            Insert(items.Count, item);
        }

        public void Insert(int position, T item)
        {
            items.Insert(position, item);
            if (SelectedIndex >= position) SelectedIndex++;
            Inserted(position, item);
            if (autoSelect && SelectedIndex < 0) SelectItem(0);
        }

        public void Remove(int position)
        {
            if (position < 0 || position >= items.Count) return;
            items.RemoveAt(position);
            int selected = SelectedIndex;
            if (selected > position) SelectedIndex--;
            Removed(position);
            if (selected == position) Select(autoSelect ? Math.Min(position, items.Count - 1) : -1, true);
        }

        public void Remove(T item)
        {
            Remove(items.IndexOf(item));
        }

        public void Clear()
        {
            items.Clear();
            bool hadSelection = SelectedIndex >= 0;
            SelectedIndex = -1;
            Cleared();
            if (hadSelection) Select(-1, true);
        }
    }
}
