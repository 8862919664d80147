/*
 * Binds an EZData collection to child GameObjects under this NGUI object, creating one child per
 * item from a list-item template, or reusing existing children by index when no template exists.
 * Collection events flow into InsertItem, OnItemRemove and OnItemsClear; with lazy instantiation,
 * inserts only set a flag that Update turns into an InstantiateVisibleItems pass, and panel clip
 * movement triggers the same pass. That pass creates items whose estimated position falls inside
 * an enlarged panel area. Active scroll bars are hidden until the last item exists. Selection
 * flows both ways: clicked children map back to indices by their numeric names, and collection
 * selection drives auto-scrolling in Update.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Linq;
using EZData;
using NguiLayouts;

[AddComponentMenu("NGUI/NData/ItemsSource Extended Binding")]
[Serializable]
public class NguiItemsSourceExtendedBinding : NguiBindingWithCenterers
{
    /// <summary>
    /// Raised by AddChildrenWhileVisible when the child for the collection's last item is created.
    /// </summary>
    public event Action OnAllInstantiated;

    /// <summary>
    /// Nearest binding of this type above this object, found in Start; LateUpdate walks this chain.
    /// </summary>
    private NguiItemsSourceExtendedBinding parent;
    /// <summary>
    /// Template on this same GameObject; when null, items are pushed onto existing children by
    /// sibling index, and remove and clear do nothing.
    /// </summary>
    private NguiListItemTemplate itemTemplate;
    protected Collection Collection;
    protected bool IsCollectionSelecting;
    /// <summary>
    /// When greater than zero, InsertItem stops creating once this transform has that many children
    /// of any kind.
    /// </summary>
    [SerializeField]
    private int maxItems;
    /// <summary>
    /// Maps collection index to created child; under lazy instantiation the keys can be sparse.
    /// </summary>
    private Dictionary<int, GameObject> items;
    /// <summary>
    /// Bounds of the last inserted child; twice its extents is the step used to estimate where a
    /// neighbouring item would sit. Zero until a child has been measured.
    /// </summary>
    private Bounds templateSize;
    /// <summary>
    /// Set by the insert and remove handlers so the next Update runs one InstantiateVisibleItems
    /// pass.
    /// </summary>
    private bool callInstantiate;

    [SerializeField]
    private bool executeLayouts;

    /// <summary>
    /// Set whenever children change; LateUpdate clears it through RepositionContent.
    /// </summary>
    private bool dirty;

    //Scroll
    private Transform scrollTransform;
    private UIPanel scrollPanel;
    /// <summary>
    /// Scroll bars taken off the scroll view by HideScrollBars, kept so HandleOnAllInstantiated can
    /// put them back.
    /// </summary>
    private UIProgressBar vScroll;
    private UIProgressBar hScroll;
    [SerializeField]
    private string namesStringFormat = "{0:000}";
    [SerializeField]
    private bool lazyInstantiate = true;
    /// <summary>
    /// Collection index that Update keeps scrolling toward; -1 means no auto-scroll.
    /// </summary>
    private int autoScrollView = -1;

    /// <summary>
    /// With lazy mode on, panel clip movement triggers creation of newly visible items and the
    /// all-instantiated event restores the scroll bars; with it off, both handlers are detached.
    /// </summary>
    private void UpdateLazyInstantiate()
    {
        //Don't even try if the panel is null.
        if (scrollPanel == null)
        {
            return;
        }

        if (lazyInstantiate)
        {
            scrollPanel.onClipMove += OnClipMove;
            OnAllInstantiated += HandleOnAllInstantiated;
        }
        else
        {
            StopListeningForLazyInstantiate();
        }
    }

    private void StopListeningForLazyInstantiate()
    {
        if (scrollPanel != null)
        {
            scrollPanel.onClipMove -= OnClipMove;
        }
        OnAllInstantiated -= HandleOnAllInstantiated;
    }

    void OnClipMove(UIPanel panel)
    {
        InstantiateVisibleItems();
    }

    public override void Awake()
    {
        base.Awake();

        items = new Dictionary<int, GameObject>();
        itemTemplate = gameObject.GetComponent<NguiListItemTemplate>();
        
        if (ScrollView != null)
        {
            scrollTransform = ScrollView.transform;
            scrollPanel = scrollTransform.GetComponent<UIPanel>();
        }

        // Only bars that are currently active are hidden and remembered.
        HideScrollBars();
        UpdateLazyInstantiate();
    }

    private void HideScrollBars()
    {
        if (ScrollView != null)
        {
            if (ScrollView.verticalScrollBar != null && ScrollView.verticalScrollBar.gameObject.activeSelf)
            {
                vScroll = HideScrollBar(ScrollView.verticalScrollBar);
                ScrollView.verticalScrollBar = null;
            }

            if (ScrollView.horizontalScrollBar != null && ScrollView.horizontalScrollBar.gameObject.activeSelf)
            {
                hScroll = HideScrollBar(ScrollView.horizontalScrollBar);
                ScrollView.horizontalScrollBar = null;
            }
        }
    }

    private UIProgressBar HideScrollBar(UIProgressBar scrollBar)
    {
        scrollBar.gameObject.SetActive(false);
        return scrollBar;
    }

    public override void Start()
    {
        base.Start();

        parent = NguiUtils.GetComponentInParentsExcluding<NguiItemsSourceExtendedBinding>(gameObject);
    }

    /// <summary>
    /// Runs at most one deferred instantiation pass per frame, then steps the scroll view toward
    /// the target index until that child's widget fits in the panel.
    /// </summary>
    void Update()
    {
        if (callInstantiate)
        {
            callInstantiate = false;
            InstantiateVisibleItems();
        }        

        if (autoScrollView >= 0)
        {
            GameObject child = GetChildAt(autoScrollView);
            UIWidget childWidget = child != null ? child.GetComponent<UIWidget>() : null;
            int firstViewChildIndex = GetFirstFittedChildIndex();
            if (child == null || childWidget == null || !childWidget.FitInPanel(scrollPanel))
            {
                if (ScrollView != null)
                {
                    // disableDragIfFits is switched off only for this one Scroll call and then
                    // restored.
                    bool tempDisableDragIfFits = ScrollView.disableDragIfFits;
                    ScrollView.disableDragIfFits = false;
                    // Direction comes from comparing the target with the first fitted index:
                    // target 10 and first fitted 3 gives Scroll(1); with nothing fitted the index
                    // is -1, so any target scrolls forward.
                    ScrollView.Scroll((autoScrollView > firstViewChildIndex) ? 1f : -1f);
                    ScrollView.disableDragIfFits =  tempDisableDragIfFits;
                }
            } else
            {                
                autoScrollView = -1;
            }
        }
    }

    void LateUpdate()
    {
        if (dirty)
        {
            // Looks for the topmost dirty ancestor binding before handing this binding to
            // RepositionHierarchy.
            var up = this;
            var currentParent = parent;
            while (currentParent != null)
            {
                if (currentParent.dirty)
                {
                    up = currentParent;
                }
                currentParent = currentParent.parent;
            }
            up.RepositionHierarchy(this);
        }
    }

    /// <summary>
    /// Repositions dirty descendant bindings depth first, then node itself; since each call clears
    /// dirty, a descendant reached twice through nested GetComponentsInChildren results is only
    /// repositioned once.
    /// </summary>
    private void RepositionHierarchy(NguiItemsSourceExtendedBinding node)
    {
        var children = node.GetComponentsInChildren<NguiItemsSourceExtendedBinding>(true);
        foreach (var child in children)
        {
            if (child != node && child.dirty)
            {
                RepositionHierarchy(child);
            }
        }
        node.RepositionContent();
    }

    private void RepositionContent()
    {
        dirty = false;
        UpdateEnvironment();
    }

    protected override void Bind()
    {
        Collection = FindCollection(Path);
        if (Collection == null)
        {
            Debug.Log("NguiItemsSourceExtendedBinding:Bind - Collection with Path[" + Path + "] is null");
            return;
        }

        Collection.OnItemInsert += OnItemInsert;
        Collection.OnItemRemove += OnItemRemove;
        Collection.OnItemsClear +=OnItemsClear;
        Collection.OnSelectionChange += OnCollectionSelectionChange;

        // Replays items already in the collection so children exist for data present before
        // binding.
        for (int i = 0; i < Collection.ItemsCount; i++)
        {
            OnItemInsert(i, Collection.GetBaseItem(i));
        }

        // Applies the current selection, which also sets the auto-scroll target.
        OnCollectionSelectionChange();
    }

    //Event handler for OnAllInstantiated. We don't want to subscribe to this invoker in Awake or Start because some other bindings
    //would not have had a change to resize.
    private void HandleOnAllInstantiated()
    {
        if (ScrollView != null)
        {
            if (vScroll != null)
            {
                ScrollView.verticalScrollBar = ShowScrollBar(vScroll);
            }
            if (hScroll != null)
            {
                ScrollView.horizontalScrollBar = ShowScrollBar(hScroll);
            }
        }
    }

    private UIProgressBar ShowScrollBar(UIProgressBar scrollbar)
    {
        scrollbar.gameObject.SetActive(true);
        // The nearest parent UIRect is faded from alpha 0 to 1 over half a second.
        var emptyParent = scrollbar.gameObject.GetFirstParentByType<UIRect>(false);
        if (emptyParent != null)
        {
            emptyParent.alpha = 0;
            TweenAlpha.Begin(emptyParent.gameObject, 0.5f, 1);
        }
        return scrollbar;
    }

    protected override void Unbind()
    {
        if (Collection != null)
        {
            Collection.OnItemInsert -= OnItemInsert;
            Collection.OnItemRemove -= OnItemRemove;
            Collection.OnItemsClear -=OnItemsClear;
            Collection.OnSelectionChange -= OnCollectionSelectionChange;
            Collection = null;

            // Handlers are detached before clearing so the clear does not bring the scroll bars
            // back.
            StopListeningForLazyInstantiate();

            OnItemsClear();
        }
    }

    private void InstantiateVisibleItems()
    {
        if (Collection == null)
        {
            return;
        }

        //Did we create at least one child yet?
        if (templateSize.extents.sqrMagnitude.IsZero() || items.Count == 0)
        {
            Context instantiateFirstChildData = null;
            int pos;
            for (pos = 0; pos < Collection.ItemsCount; pos++)
            {
                instantiateFirstChildData = Collection.GetBaseItem(pos);
                if (instantiateFirstChildData != null && GetChildAt(pos) == null)
                    break;
            }

            if (instantiateFirstChildData != null)
            {
                InsertItem(pos, instantiateFirstChildData);
            }
        }

        if (!templateSize.extents.sqrMagnitude.IsZero())
        {
            // Panel world corners run bottom-left, top-left, top-right, bottom-right; they are
            // turned into the panel's local space.
            Vector3[] corners = { Vector3.zero, Vector3.zero, Vector3.zero, Vector3.zero };
            if (scrollPanel != null)
            {
                corners = scrollPanel.worldCorners;
                for (int i = 0; i < corners.Length; i++)
                {
                    corners[i] = scrollPanel.transform.InverseTransformPoint(corners[i]);
                }
            }

            var visibleBounds = new Rect(corners[0].x, corners[0].y, corners[3].x - corners[0].x, corners[2].y - corners[0].y);
            // The rect is grown by one panel size on every side: a 400x300 panel at (-200,-150)
            // becomes a 1200x900 rect at (-600,-450), so items just off screen are created early.
            visibleBounds.x -= visibleBounds.width;
            visibleBounds.y -= visibleBounds.height;
            visibleBounds.width *= 3;
            visibleBounds.height *= 3;
            
            // The count is read once; items created during the loop are reached by the recursion
            // in AddChildrenWhileVisible, and positions without a child return early there.
            int children = items.Count;
            for (int pos = 0; pos < children; pos++)
            {
                //not the first child, lets try to add previous
                if (pos > 0)
                {
                    AddChildrenWhileVisible(pos, -1, visibleBounds);
                }
                //not the last child, lets try to add next
                if (pos < Collection.ItemsCount - 1)
                {
                    AddChildrenWhileVisible(pos, 1, visibleBounds);
                }
            }
        }
    }

    /// <summary>
    /// Estimates where the item one step away from an existing child would be and, if that point
    /// lies in rect, creates it and repeats from the new item in the same direction.
    /// </summary>
    private void AddChildrenWhileVisible(int position, int collectionOffset, Rect rect)
    {
        int insertPosition = position + collectionOffset;

        if (GetChildAt(insertPosition) != null)
            return;

        EZData.Context itemData = Collection.GetBaseItem(insertPosition);
        if(itemData == null)
            return;

        var existingChild = GetChildAt(position);

        if(existingChild == null)
            return;

        Vector3 o = existingChild.transform.GetWorldPosition();
        if (scrollPanel != null)
        {
            o = scrollPanel.transform.InverseTransformPoint(o);
        }

        if (ScrollView != null)
        {
            if (ScrollView.movement == UIScrollView.Movement.Horizontal)
            {
                // Example: a child at local x 100 with extents.x 50 and offset -1 gives an
                // estimate of x 0.
                o.x += collectionOffset * templateSize.extents.x * 2;
            }
            else
            {
                o.y += collectionOffset * templateSize.extents.y * 2;
            }
        }
        if (rect.Contains(o))
        {
            InsertItem(insertPosition, itemData);
            UpdateEnvironment();
            // The last collection item being created marks the end of lazy instantiation and fires
            // OnAllInstantiated.
            if (itemData == Collection.BaseItems.Last() && OnAllInstantiated != null)
            {
                OnAllInstantiated();
            }
            AddChildrenWhileVisible(insertPosition, collectionOffset, rect);
        }
    }

    private GameObject GetChildAt(int position)
    {
        if (this.IsInvalid() || !items.ContainsKey(position))
            return null;

        return items[position];
    }

    /// <summary>
    /// Returns the lowest collection index whose child widget fits in the panel, or -1 when none
    /// fits or the binding has not been updated.
    /// </summary>
    private int GetFirstFittedChildIndex()
    {
        if (this.IsInvalid())
            return -1;

        if (Updated && Collection != null)
        {
            for (int i = 0; i < Collection.ItemsCount; i++)
            {
                var item = GetChildAt(i);
                var widget = item != null ? item.GetComponent<UIWidget>() : null;
                if (widget != null && widget.FitInPanel(scrollPanel))
                    return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// Returns null for any child whose name is not an integer, so only named item children take
    /// part in renaming and selection.
    /// </summary>
    private int? GetChildPos(GameObject child)
    {
        int pos;
        if (Int32.TryParse(child.name, out pos))
        {
            return pos;
        }
        return null;
    }

    protected virtual void OnItemInsert(int position, Context item)
    {
        // In lazy mode an existing child at this index is re-pointed to the new data in place;
        // children are otherwise left for the next visible-items pass.
        if (LazyInstantiate)
        {
            var old = GetChildAt(position);
            if (old != null)
            {
                var old_data_context = old.GetComponent<NguiItemDataContext>();
                if (old_data_context != null)
                {
                    old_data_context.SetContext(item, false);
                    old_data_context.SetIndex(position);
                }
                else
                {
                    // A child without a data context cannot be re-pointed, so it is removed and
                    // recreated later.
                    OnItemRemove(position);
                    callInstantiate = true;
                }
            }
            else
            {
                callInstantiate = true;
            }
        }
        else
        {
            InsertItem(position, item);
        }
    }

    protected virtual void InsertItem(int position, Context item)
    {
        if(maxItems > 0 && transform.childCount >= maxItems)
            return;

        GameObject go = null;
        if (itemTemplate != null)
        {
            go = itemTemplate.Instantiate(item, position);
            // Non-lazy inserts shift later keys up by one, walking down from the highest key so
            // nothing is overwritten: keys 0,1,2 with an insert at 1 move 2 to 3 and 1 to 2.
            if (!LazyInstantiate && items.Count > 0)
            {
                for (int key = items.Keys.Max(); key >= position; key--)
                {
                    GameObject moved;
                    if (items.TryGetValue(key, out moved))
                    {
                        items.Remove(key);
                        items[key + 1] = moved;
                    }
                }
            }
            items[position] = go;
            go.name = String.Format(namesStringFormat, position);

            // The new object is not parented yet, so only existing children with numeric names at
            // or after position are renamed one higher.
            for (int i = 0; i < transform.childCount; i++)
            {
                GameObject child = transform.GetChild(i).gameObject;
                int? childpos = GetChildPos(child);
                if (childpos != null && childpos >= position)
                {
                    child.name = String.Format(namesStringFormat, childpos + 1);
                }
            }

            go.transform.parent = gameObject.transform;
            go.transform.localScale = Vector3.one;
            // Vector3.back places the new child one unit toward the camera.
            go.transform.localPosition = Vector3.back;

            if (executeLayouts)
            {
                var layouts = go.GetRecoursivelyAllObjectsByType<NguiLayout>(false, false);
                foreach (var layout in layouts)
                {
                    layout.Execute();
                }
            }
        }
        else if (position < transform.childCount)
        {
            // Without a template, the child at this sibling index receives the data.
            go = transform.GetChild(position).gameObject;

            var data_context = go.GetComponent<NguiItemDataContext>();
            if (data_context != null)
            {
                data_context.SetContext(item, false);
                data_context.SetIndex(position);
            }
        }

        if (go != null)
        {
            // Each inserted child is measured, so later position estimates use the most recent
            // item's size.
            templateSize = NGUIMath.CalculateRelativeWidgetBounds(go.transform);

            var dragDrops1 = go.GetComponentsInChildren<UIDragObject>();

            // set the drag target
            foreach (UIDragObject component in dragDrops1)
            {
                // Drag objects with no target are pointed at this binding's transform.
                if (component.target == null)
                {
                    component.target = gameObject.transform;
                }
            }

            var dragDrops2 = go.GetComponents<UIDragObject>();

            // set the drag target to this object
            foreach (UIDragObject component in dragDrops2)
            {
                // Don't override the drag target if there is one.
                if (component.target == null)
                {
                    component.target = gameObject.transform;
                }
            }

            // New children copy the visibility of the nearest IVisibilityBinding above this
            // object, and child visibility bindings drop their cached parent.
            var visibilityBinding = gameObject.GetComponentInParentsAs<IVisibilityBinding>();
            var childVisibilityBindings = go.GetComponentsInChildrenAs<IVisibilityBinding>();
            foreach (var childVisibilityBinding in childVisibilityBindings)
            {
                childVisibilityBinding.InvalidateParent();
            }
            bool goVisible = visibilityBinding == null || visibilityBinding.Visible;
            go.SetVisible(goVisible);

            dirty = true;

            UpdateEnvironment();
        }
    }

    protected virtual void OnItemRemove(int position)
    {
        if (itemTemplate == null)
            return;

        GameObject go = GetChildAt(position); 
        if (go != null)
        {
            items.Remove(position);
            go.SetActive(false);
            Destroy(go);
        }

        // Later children move down one key and get renamed, keeping keys contiguous after a
        // removal.
        for (int pos = position + 1; pos < Collection.ItemsCount; pos++)
        {
            var child = GetChildAt(pos);
            if (child != null)
            {
                items.Remove(pos);
                child.name = String.Format(namesStringFormat, (pos-1));
                items[pos - 1] = child;
            }
        }
        
        callInstantiate = true;

        dirty = true;
    }

    protected virtual void OnItemsClear()
    {
        if (itemTemplate == null)
            return;

        //If Lazy Instantiating, we don't want the scroll widgets to appear
        StopListeningForLazyInstantiate();

        foreach (var child in items)
        {
            GameObject goToRemove = child.Value;
            if (goToRemove != null)
            {
                goToRemove.SetActive(false);
                Destroy(goToRemove);
            }
        }

        items.Clear();

        if (ScrollView != null)
        {
            // Momentum and position along the movement axis are reset so a refilled list starts at
            // the beginning.
            ScrollView.currentMomentum = Vector3.zero;
            if (ScrollView.movement == UIScrollView.Movement.Horizontal)
            {
                scrollTransform.SetLocalXPos(0);
                //Clip offset is in world units, not local
                scrollPanel.clipOffset = new Vector2(0, scrollPanel.clipOffset.y);
            }
            else if (ScrollView.movement == UIScrollView.Movement.Vertical)
            {
                scrollTransform.SetLocalYPos(0);
                scrollPanel.clipOffset = new Vector2(scrollPanel.clipOffset.x, 0);
            }
        }

        if (LazyInstantiate)
        {
            // Bars are hidden again and the pending pass cancelled; UpdateLazyInstantiate then
            // reattaches the handlers.
            HideScrollBars();
            callInstantiate = false;
        }

        UpdateLazyInstantiate();
        dirty = true;
    }

    public void OnSelectionChange(GameObject selectedObject)
    {
        if (Collection != null && !IsCollectionSelecting)
        {
            // The flag stops this handler from re-entering while Collection.SelectItem runs.
            IsCollectionSelecting = true;

            for (int i = 0; i < this.transform.childCount; i++)
            {
                GameObject child = this.transform.GetChild(i).gameObject;
                if (selectedObject != child)
                    continue;
                
                int? childpos = GetChildPos(child);
                if (childpos != null)
                {
                    Collection.SelectItem((int)childpos);
                    break;
                }
            }

            IsCollectionSelecting = false;
        }
    }

    protected virtual void OnCollectionSelectionChange()
    {
        // The selected index becomes the auto-scroll target; a negative index leaves auto-scroll
        // off.
        int itemPos = Collection.SelectedIndex;
        autoScrollView = itemPos;

        GameObject go = GetChildAt(itemPos);
        if (go != null)
        {
            NguiItemDataContext already_selected = go.GetComponent<NguiItemDataContext>();
            if (already_selected != null)
            {
                already_selected.SetSelected(true);
            }
        }
    }

    #region serialization api

    public bool LazyInstantiate
    {
        // Setting the value immediately re-evaluates the clip-move and all-instantiated
        // subscriptions.
        set { this.lazyInstantiate = value; UpdateLazyInstantiate(); }
        get { return this.lazyInstantiate; }
    }
    #endregion
}
