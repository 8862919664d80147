using EZData;
using NguiLayouts.Lists;
using UnityEngine;

/// <summary>
/// NGUI binding with shortcuts for the game's bindings: finding properties, lists, sub-contexts and
/// commands at a path in one call, and a cached transform.
/// </summary>
public partial class NguiBindingExtended : NguiBinding
{
    private Transform cachedTransform;
    private UIWidget widget;
    private UIPanel panel;
    private UIScrollView scrollView;
    private NguiLayoutListAbstract selfListLayout;
    private NguiLayoutListAbstract parentListLayout;

    public Transform CachedTransform
    {
        get
        {
            if (cachedTransform == null)
            {
                cachedTransform = transform;
            }
            return cachedTransform;
        }
    }

    public UIWidget Widget
    {
        get { return widget != null ? widget : (widget = GetComponent<UIWidget>()); }
    }

    public UIPanel Panel
    {
        get { return panel != null ? panel : (panel = GetComponent<UIPanel>()); }
    }

    /// <summary>
    /// The scroll view this object scrolls in: its own, or the nearest one above it.
    /// </summary>
    public UIScrollView ScrollView
    {
        get { return scrollView != null ? scrollView : (scrollView = gameObject.GetFirstParentByType<UIScrollView>()); }
    }

    /// <summary>
    /// The layout list on this object, which this binding fills.
    /// </summary>
    public NguiLayoutListAbstract SelfListLayout
    {
        get { return selfListLayout != null ? selfListLayout : (selfListLayout = GetComponent<NguiLayoutListAbstract>()); }
    }

    /// <summary>
    /// The nearest layout list above this object, whose element this object is part of.
    /// </summary>
    public NguiLayoutListAbstract ParentListLayout
    {
        get { return parentListLayout != null ? parentListLayout : (parentListLayout = gameObject.GetFirstParentByType<NguiLayoutListAbstract>(false)); }
    }

    /// <summary>
    /// The given path, or this binding's own Path when none is given.
    /// </summary>
    protected string GetPath(string path = null)
    {
        return path ?? Path;
    }

    /// <summary>
    /// Unbinds whatever the binding state, for views that are being torn down.
    /// </summary>
    public void ForceUnbind()
    {
        Unbind();
    }

    /// <summary>
    /// The property at the path, with onChange (when given) already listening to it.
    /// </summary>
    protected Property<T> FindProperty<T>(string path, NotifyPropertyChanged onChange = null)
    {
        var context = GetContext(path);
        var property = context != null ? context.FindProperty<T>(path, this) : null;
        if (property != null && onChange != null)
        {
            property.OnChange += onChange;
        }
        return property;
    }

    /// <summary>
    /// The list at the path, with the given handlers already listening to it.
    /// </summary>
    protected Collection FindCollection(string path, ItemInsertDelegate onInsert = null, ItemRemoveDelegate onRemove = null,
        ItemsClearDelegate onClear = null, SelectionChangeDelegate onSelectionChange = null)
    {
        var context = GetContext(path);
        var collection = context != null ? context.FindCollection(path, this) : null;
        if (collection != null)
        {
            if (onInsert != null) collection.OnItemInsert += onInsert;
            if (onRemove != null) collection.OnItemRemove += onRemove;
            if (onClear != null) collection.OnItemsClear += onClear;
            if (onSelectionChange != null) collection.OnSelectionChange += onSelectionChange;
        }
        return collection;
    }

    protected T FindSubContext<T>(string path) where T : Context
    {
        var context = GetContext(path);
        return context != null ? context.FindSubContext<T>(path, this) : null;
    }

    protected System.Delegate FindCommand(string path)
    {
        var context = GetContext(path);
        return context != null ? context.FindCommand(path, this) : null;
    }
}
