// Stand-in for the EZData plug-in (NData): the binding that lists the contexts of the collection at its path, one copy of its item template each, and selects the item clicked.
using UnityEngine;

[RequireComponent(typeof(NguiListItemTemplate))]
public class NguiListBinding : NguiBinding
{
    EZData.Collection collection;

    protected override void Bind()
    {
        var context = GetContext(Path);
        collection = context == null ? null : context.FindCollection(Path, this);
        if (collection == null) return;
        collection.OnItemInsert += OnItemsChange;
        collection.OnItemRemove += OnItemsChange;
        collection.OnItemsClear += OnChange;
        collection.OnItemsReorder += OnItemsChange;
        collection.OnCollectionRefresh += OnChange;
    }

    protected override void Unbind()
    {
        if (collection == null) return;
        collection.OnItemInsert -= OnItemsChange;
        collection.OnItemRemove -= OnItemsChange;
        collection.OnItemsClear -= OnChange;
        collection.OnItemsReorder -= OnItemsChange;
        collection.OnCollectionRefresh -= OnChange;
        collection = null;
    }

    void OnItemsChange(int position, EZData.Context item) { OnChange(); }
    void OnItemsChange(int position) { OnChange(); }
    void OnItemsChange(int oldPosition, int newPosition) { OnChange(); }

    /// <summary>The items again, in the collection's order, under this object.</summary>
    protected override void OnChange()
    {
        var template = GetComponent<NguiListItemTemplate>();
        for (int i = transform.childCount - 1; i >= 0; i--)
            if (transform.GetChild(i).gameObject != template.Template)
                Destroy(transform.GetChild(i).gameObject);
        if (collection == null) return;
        for (int i = 0; i < collection.ItemsCount; i++)
        {
            var item = template.Instantiate(collection.GetBaseItem(i), i);
            item.name = template.Template.name + " " + i;
            item.transform.SetParent(transform, false);
            item.GetComponent<NguiItemDataContext>().SetContext(collection.GetBaseItem(i), i == collection.SelectedIndex);
        }
    }

    /// <summary>An item clicked selects its context in the collection.</summary>
    void OnSelectionChange(GameObject item)
    {
        if (collection != null) collection.SelectItem(item.GetComponent<NguiItemDataContext>().Index);
    }
}
