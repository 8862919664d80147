/*
 * Keeps a pool of child elements for an NGUI panel and shows only the data indexes whose computed
 * positions fall inside an enlarged panel window. Awake moves the template element under an
 * inactive pool transform and destroys the other children. A data provider set through
 * SetUpDataProvider supplies the count, sets up each element and handles selection.
 * UpdateElementsVisibility rebuilds the visible index list when the count changes or the list has
 * scrolled by about one element size. It then returns elements that left the window to the pool
 * stack, takes or instantiates elements for new indexes, and places every live element from a
 * per-index position cache. Subclasses supply the layout through CalculatePosition and may give
 * each index its own size.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using NGUINavigationItem = N2OUINavigationItem;

namespace NguiLayouts.Lists
{
    [RequireComponent(typeof(UIPanel))]
    public abstract class NguiLayoutListAbstract : QuickGettersMonoBehaviour
    {
        #region INSPECTOR FIELDS

        /// <summary>
        /// Template element. If unset, Awake takes it from a child that carries
        /// NguiLayoutListsElement. It stays under poolObject and is never handed out as a live
        /// element.
        /// </summary>
        [SerializeField] private GameObject elementPrefab;
        /// <summary>
        /// Inactive parent for spare elements. Awake creates one named "pool" under this transform
        /// when none is assigned.
        /// </summary>
        [SerializeField] private Transform poolObject;
        /// <summary>
        /// Picks the axis that IsElementVisible and IsVisibleIndexesOffsetValid test, and whether
        /// navigation links use up/down or left/right.
        /// </summary>
        [SerializeField] private ListOrientationValue ListOrientation = ListOrientationValue.Horizontal;

        /// <summary>
        /// Set when CheckAndRefreshVisibleIndexes rebuilds the visible list. Cleared at the end of
        /// an update that runs to completion.
        /// </summary>
        private bool visibleIndexesChanged;
        /// <summary>
        /// Makes the next update pass every live element back to the data provider for setup, even
        /// if nothing scrolled.
        /// </summary>
        private bool elementsDataInvalid;

        [SerializeField]
        protected bool AllowSelection;
        [SerializeField]
        protected bool allowSelectWhenAnimate = false;
        /// <summary>
        /// While one update is running, nested calls to UpdateElementsVisibility return false at
        /// once.
        /// </summary>
        private bool updating;

        public enum ListOrientationValue
        {
            Horizontal,
            Vertical
        }

        /// <summary>
        /// Writes the local position for a data index into output. GetPositionByIndex calls it only
        /// once per index until CalculatedPositions is cleared.
        /// </summary>
        protected abstract void CalculatePosition(int index, ref Vector3 output);

        [SerializeField]
        protected float InstantiationFieldPanelSizeCoefficient = 1.5f;
        [SerializeField]
        protected int PrepareElementsInPool;
        [SerializeField]
        private bool connectNavigationItems;

        #endregion

        #region FIELDS

        /// <summary>
        /// Scratch vectors shared by the position and visibility math. GetPositionByIndex and
        /// IsElementVisible overwrite BufferV3 and BufferV4.
        /// </summary>
        protected Vector2 BufferV2 = Vector2.zero;

        protected Vector3 BufferV3 = Vector3.zero;

        protected Vector4 BufferV4 = Vector4.zero;

        /// <summary>
        /// Results of CalculatePosition, keyed by index. Cleared when the template is measured in
        /// Awake and by SetElementsDataInvalidAndUpdate.
        /// </summary>
        protected readonly Dictionary<int, Vector3> CalculatedPositions = new Dictionary<int, Vector3>(0);

        private readonly Stack<NguiLayoutListsElement> pool = new Stack<NguiLayoutListsElement>(0);

        /// <summary>
        /// Live elements, each with its Index set. They stay in insertion order unless
        /// ConnectNavigationElements sorts them.
        /// </summary>
        private readonly List<NguiLayoutListsElement> elements = new List<NguiLayoutListsElement>(0);

        /// <summary>
        /// List offset at which VisibleIndexes was last built. IsVisibleIndexesOffsetValid compares
        /// the current offset against it.
        /// </summary>
        private Vector2 visibleIndexesOffset = Vector2.zero;

        /// <summary>
        /// Indexes inside the enlarged window, in ascending order because they are collected by a
        /// loop from 0 to Count - 1.
        /// </summary>
        protected List<int> VisibleIndexes = new List<int>(0);
        /// <summary>
        /// Snapshot of the previous visible set. Only indexes missing from it get their bindings
        /// refreshed.
        /// </summary>
        private List<int> VisibleIndexesPrevious = new List<int>(0);

        #endregion

        #region PROPERTIES

        /// <summary>
        /// Shift and size of the template, measured in Awake. The code treats w as width and z as
        /// height.
        /// </summary>
        protected Vector4 PrefabShiftAndSize { get; private set; }

        public ListOrientationValue Orientation
        {
            get { return ListOrientation; }
        }

        protected Vector2 CurrentListOffset
        {
            // Negated local position, so content moved 100 units left gives an x of +100.
            // IsElementVisible uses it as the centre of the panel window.
            get { return transform.localPosition * -1f; }
        }

        /// <summary>
        /// Data count at the last rebuild. A different provider count forces a new rebuild.
        /// </summary>
        protected int VisibleIndexesCount { get; private set; }

        protected Vector2 VisibleIndexesOffset
        {
            get { return visibleIndexesOffset; }
        }

        public INguiLayoutListDataProvider DataProvider { get; private set; }
        public bool AllowSelectWhenAnimate { get { return allowSelectWhenAnimate; } }
        public bool ElementAnimating { get; private set; }

        #endregion

        private void Awake()
        {
            bool onwakeActionPerformed = false;

            // Creates a hidden pool under this transform when none is assigned.
            if (poolObject == null)
            {
                var newPoolObject = new GameObject("pool");
                newPoolObject.ResetTransform(transform).SetActive(false);
                poolObject = newPoolObject.transform;
                pool.Clear();
                onwakeActionPerformed = true;
            }

            if (poolObject == null)
            {
                return;
            }

            poolObject.gameObject.SetActive(false);

            //Внимание -> сделали инстаниацию в прафаб, он сделает поиск и уберет неиспользуемые объекты
            if (elementPrefab == null)
            {
                // Moves each child carrying NguiLayoutListsElement under the pool. The last such
                // child becomes the template.
                foreach (Transform child in transform)
                {
                    var helper = child.GetComponent<NguiLayoutListsElement>();
                    if (helper != null)
                    {
                        elementPrefab = helper.gameObject;
                        elementPrefab.ResetTransform(poolObject);
                    }
                }
                onwakeActionPerformed = true;
            }

            if (elementPrefab != null)
            {
                // A template that is a child of the list but not yet in the pool is moved there,
                // so it is never placed as a live element.
                if (elementPrefab.transform.IsChildOf(transform) && !elementPrefab.transform.IsChildOf(poolObject))
                {
                    elementPrefab.ResetTransform(poolObject);
                    onwakeActionPerformed = true;
                }
                // Measures the template only after it has been reparented. Cached positions are
                // dropped because they depend on this size.
                PrefabShiftAndSize = NguiLayoutHelpers.GetObjectShiftAndSize(elementPrefab.transform);
                CalculatedPositions.Clear();
            }

            // After any pool or template change, every direct child other than the pool is
            // detached and destroyed. Stepping i back and re-reading the child count keeps the
            // loop on the next child.
            if (onwakeActionPerformed)
            {
                var childCount = transform.childCount;
                for (var i = 0; i < childCount; i++)
                {
                    var child = transform.GetChild(i);
                    if (child != poolObject)
                    {
                        child.gameObject.SetActive(false);
                        child.ResetTransform(null);
                        Destroy(child.gameObject);
                        i--;
                        childCount = transform.childCount;
                    }
                }
            }

            // Runs before pool preparation starts.
            OnInitialized();

            if (PrepareElementsInPool > 0)
            {
                StartCoroutine(PreparePoolObjectsRoutine());
            }
        }

        //call when Awake complete
        protected virtual void OnInitialized()
        {
        }

        private void Start()
        {
            // First layout pass. It returns false with no effect if no ready data provider has
            // been set yet.
            UpdateElementsVisibility();
        }

        #region METHODS

        protected bool ValidCheck()
        {
            return DataProvider != null && DataProvider.Ready && poolObject != null && elementPrefab != null;
        }

        protected virtual void OnDataProviderChanged ()
        {
        }

        /// <summary>
        /// Reassigning the same provider does nothing. With force, even the same provider marks the
        /// data invalid and raises OnDataProviderChanged, but passing null still changes nothing.
        /// The elements are refreshed only on the next UpdateElementsVisibility.
        /// </summary>
        public void SetUpDataProvider (INguiLayoutListDataProvider dataProvider, bool force = false)
        {
            var dataProviderPrevious = force ? null : DataProvider;
            DataProvider = dataProvider;
            if (DataProvider != dataProviderPrevious)
            {
                elementsDataInvalid = true;
                OnDataProviderChanged();
            }
        }

        /// <summary>
        /// Also drops cached positions so that layout changes are recalculated.
        /// </summary>
        public void SetElementsDataInvalidAndUpdate()
        {
            elementsDataInvalid = true;
            CalculatedPositions.Clear();
            UpdateElementsVisibility();
        }

        /// <summary>
        /// Returns true only when the elements were updated. The order is: refresh the indexes,
        /// drop out-of-window elements, add new ones, link navigation, then place everything.
        /// </summary>
        public bool UpdateElementsVisibility()
        {
            if (!ValidCheck() || updating)
            {
                return false;
            }
            updating = true;

            CheckAndRefreshVisibleIndexes();

            if (!visibleIndexesChanged && !elementsDataInvalid)
            {
                updating = false;
                return false;
            }

            int count = elements.Count;
            // Stepping i back after each removal is needed because RemoveElement takes the element
            // out of this list.
            for (int i = 0; i < count; i++)
            {
                int elementIndex = elements[i].Index;
                if (!VisibleIndexes.Contains(elementIndex))
                {
                    RemoveElement(elements[i]);
                    i--;
                    count = elements.Count;
                }
            }

            if (visibleIndexesChanged)
            {
                // A new element is set up by the provider when it is created. Indexes that were
                // not visible before also get their bindings refreshed.
                foreach (var visibleIndex in VisibleIndexes)
                {
                    var element = GetElement(visibleIndex);
                    if (element == null)
                    {
                        element = AddElement(visibleIndex);
                        DataProvider.SetUpElement(element);
                    }

                    if (!VisibleIndexesPrevious.Contains(visibleIndex))
                    {
                        element.gameObject.UpdateBindersAndBindings();
                    }
                }

                // Neighbours are taken from the elements list after it is sorted by index.
                if (connectNavigationItems)
                {
                    ConnectNavigationElements();
                }
            }

            // Positions come from the cache. When the data is invalid, every element is set up
            // again, so elements added in this pass get SetUpElement twice.
            foreach (var element in elements)
            {
                GetPositionByIndex(element.Index, ref BufferV3);
                element.transform.localPosition = BufferV3;
                if (elementsDataInvalid)
                {
                    DataProvider.SetUpElement(element);
                }
            }

            elementsDataInvalid = visibleIndexesChanged = updating = false;
            return true;
        }

        /// <summary>
        /// After sorting, each element points to its previous and next neighbour along the
        /// orientation. Edge elements keep whatever value they had on the open side. The loop stops
        /// at the first element without a navigation item, leaving later elements unlinked.
        /// </summary>
        private void ConnectNavigationElements()
        {
            elements.Sort((a, b) => a.Index.CompareTo(b.Index));
            for (var i = 0; i < elements.Count; i++)
            {
                var item = elements[i].GetComponent<NGUINavigationItem>();
                if (item == null)
                {
                    return;
                }

                if (ListOrientation == ListOrientationValue.Vertical)
                {
                    if (i > 0)
                    {
                        item.up = elements[i - 1].GetComponent<NGUINavigationItem>();
                    }
                    if (i < elements.Count - 1)
                    {
                        item.down = elements[i + 1].GetComponent<NGUINavigationItem>();
                    }
                }
                else
                {
                    if (i > 0)
                    {
                        item.left = elements[i - 1].GetComponent<NGUINavigationItem>();
                    }
                    if (i < elements.Count - 1)
                    {
                        item.right = elements[i + 1].GetComponent<NGUINavigationItem>();
                    }
                }
            }
        }

        public void SelectElementInCollection(NguiLayoutListsElement element)
        {
            if (elements.Contains(element))
            {
                SelectElementInCollection(element.Index);
            }
        }

        public void SelectElementInCollection(int index)
        {
            // Without AllowSelection the provider is not touched. With a Count of 5, index 9
            // selects 4, and a Count of 0 selects 0.
            if (AllowSelection)
            {
                // The index is clamped into the range 0 to Count - 1. Selecting also clears
                // the animating flag.
                DataProvider.SelectIndex(Mathf.Clamp(index, 0, Mathf.Max(0, DataProvider.Count - 1)));
                ElementAnimating = false;
            }
        }

        public void SetElementAnimating()
        {
            // The flag is cleared by the next SelectElementInCollection.
            if (AllowSelection)
            {
                ElementAnimating = true;
            }
        }

        /// <summary>
        /// By default every index uses the template's measured shift and size. Subclasses can
        /// override this for elements of different sizes.
        /// </summary>
        protected virtual void GetShiftAndSizeByIndex(int index, ref Vector4 output)
        {
            output.Set(PrefabShiftAndSize.x, PrefabShiftAndSize.y, PrefabShiftAndSize.z, PrefabShiftAndSize.w);
        }

        /// <summary>
        /// The value is calculated through BufferV3 and then cached, so a caller passing BufferV3
        /// as output still receives the right value.
        /// </summary>
        protected void GetPositionByIndex(int index, ref Vector3 output)
        {
            if (!CalculatedPositions.ContainsKey(index))
            {
                CalculatePosition(index, ref BufferV3);
                CalculatedPositions.Add(index, BufferV3);
            }

            if (CalculatedPositions.ContainsKey(index))
            {
                output.Set(CalculatedPositions[index].x, CalculatedPositions[index].y, CalculatedPositions[index].z);
            }
            else
            {
                output.Set(0, 0, 0);
            }
        }

        /// <summary>
        /// Treats the element as a box centred on its position, with width w and height z. The
        /// panel window is centred on CurrentListOffset with its clipped size scaled by the
        /// coefficient. onlyFull requires containment, otherwise any overlap counts. Example: x 500
        /// and width 100 give 450 to 550. A window of 400 times 1.5 around offset 0 spans -300 to
        /// 300, so the element is hidden. At offset 200 the window spans -100 to 500, so the
        /// element is visible.
        /// </summary>
        protected bool IsElementVisible(int index, float panelSizeCoefficient = 1f, bool onlyFull = false)
        {
            GetPositionByIndex(index, ref BufferV3);
            GetShiftAndSizeByIndex(index, ref BufferV4);

            var left = BufferV3.x - (BufferV4.w / 2);
            var right = BufferV3.x + (BufferV4.w / 2);
            var up = BufferV3.y + (BufferV4.z / 2);
            var down = BufferV3.y - (BufferV4.z / 2);

            // Clip softness is removed from both sides of the panel.
            var panelWidth = Panel.width - Panel.clipSoftness.x*2;
            var panelHeight = Panel.height - Panel.clipSoftness.y*2;
            // A negative coefficient becomes 0, and the upper bound keeps the scaled size within
            // float range.
            panelSizeCoefficient = Mathf.Clamp(panelSizeCoefficient, 0f, float.MaxValue / Mathf.Max(panelWidth, panelHeight));

            var panelLeft = CurrentListOffset.x - (panelWidth * panelSizeCoefficient / 2);
            var panelRight = CurrentListOffset.x + (panelWidth * panelSizeCoefficient / 2);
            var panelUp = CurrentListOffset.y + (panelHeight * panelSizeCoefficient / 2);
            var panelDown = CurrentListOffset.y - (panelHeight * panelSizeCoefficient / 2);

            if (ListOrientation == ListOrientationValue.Horizontal)
            {
                return onlyFull
                    ? left >= panelLeft && right <= panelRight
                    : left <= panelRight && right >= panelLeft;
            }
            if (ListOrientation == ListOrientationValue.Vertical)
            {
                return onlyFull
                    ? down >= panelDown && up <= panelUp
                    : down <= panelUp && up >= panelDown;
            }
            return onlyFull
                ? left >= panelLeft && right <= panelRight && down >= panelDown && up <= panelUp
                : left <= panelRight && right >= panelLeft && down <= panelUp && up >= panelDown;
        }

        /// <summary>
        /// The rebuild scans every data index, so its cost grows with Count.
        /// </summary>
        private void CheckAndRefreshVisibleIndexes()
        {
            if (!ValidCheck())
            {
                return;
            }

            var dataProviderCount = DataProvider.Count;
            // VisibleIndexesCount starts at 0, so a provider that is still empty causes no rebuild
            // until the offset drifts.
            if (VisibleIndexesCount.Equals(dataProviderCount) && IsVisibleIndexesOffsetValid())
            {
                return;
            }

            // Saves the old set before clearing it, so newly visible indexes can be detected.
            VisibleIndexesPrevious.Clear();
            VisibleIndexesPrevious.AddRange(VisibleIndexes);

            VisibleIndexesCount = dataProviderCount;
            visibleIndexesOffset.Set(CurrentListOffset.x, CurrentListOffset.y);

            VisibleIndexes.Clear();

            for (var i = 0; i < dataProviderCount; i++)
            {
                if (IsElementVisible(i, InstantiationFieldPanelSizeCoefficient))
                {
                    VisibleIndexes.Add(i);
                }
            }
            visibleIndexesChanged = true;
        }

        /// <summary>
        /// The offset counts as current while MathfUtils.Delta of the current and stored offsets
        /// stays below the template width when horizontal, or its height when vertical.
        /// </summary>
        protected virtual bool IsVisibleIndexesOffsetValid()
        {
            if (ListOrientation == ListOrientationValue.Horizontal)
            {
                return MathfUtils.Delta(CurrentListOffset.x, VisibleIndexesOffset.x) < PrefabShiftAndSize.w;
            }
            if (ListOrientation == ListOrientationValue.Vertical)
            {
                return MathfUtils.Delta(CurrentListOffset.y, VisibleIndexesOffset.y) < PrefabShiftAndSize.z;
            }
            return MathfUtils.Delta(CurrentListOffset.x, VisibleIndexesOffset.x) < PrefabShiftAndSize.w
                   || MathfUtils.Delta(CurrentListOffset.y, VisibleIndexesOffset.y) < PrefabShiftAndSize.z;
        }

        /// <summary>
        /// Linear search over the live elements. Returns null when the index has no element.
        /// </summary>
        protected NguiLayoutListsElement GetElement(int index)
        {
            foreach (var element in elements)
            {
                if (element.Index.Equals(index))
                {
                    return element;
                }
            }
            return null;
        }

        /// <summary>
        /// Makes sure the pool holds at least one element, pops it, and parents it to the list. A
        /// null pop is logged and returned as null.
        /// </summary>
        private NguiLayoutListsElement AddElement(int index)
        {
            CheckPoolAndCollectOrInstantiateElement();
            var element = pool.Pop();
            if (element != null)
            {
                element.gameObject.ResetTransform(transform);
                element.Index = index;
                elements.Add(element);
            }
            else
            {
                Debug.LogWarning("NguiLayoutListAbstract.AddElement(int index=" + index + "): element is NULL. pool.Count=" + pool.Count + ". GO=" + gameObject.GetFullName() + "");
            }
            return element;
        }

        /// <summary>
        /// Parks the element under the inactive pool for reuse. A null element is ignored.
        /// </summary>
        private void RemoveElement(NguiLayoutListsElement element)
        {
            if (element != null)
            {
                element.gameObject.ResetTransform(poolObject);
                pool.Push(element);
                if (elements.Contains(element))
                {
                    elements.Remove(element);
                }
            }
        }

        /// <summary>
        /// Refills an empty pool from elements left under poolObject, skipping the template and any
        /// element already stacked. A new clone is made only if none is found.
        /// </summary>
        private void CheckPoolAndCollectOrInstantiateElement()
        {
            if (!ValidCheck())
            {
                return;
            }

            if (pool.Count == 0)
            {
                for (var i = 0; i < poolObject.childCount; i++)
                {
                    var child = poolObject.GetChild(i);
                    if (child.gameObject != elementPrefab)
                    {
                        var element = child.GetComponent<NguiLayoutListsElement>();
                        if (element != null && !pool.Contains(element))
                        {
                            pool.Push(element);
                        }
                    }
                }
            }

            if (pool.Count == 0)
            {
                InstantiateInPool();
            }
        }

        private void InstantiateInPool()
        {
            // The clone is activated but stays hidden while its pool parent is inactive. A missing
            // element component is added and the GetComponentWrapper cache is cleared.
            var newObject = elementPrefab.Instantiate(poolObject);
            newObject.SetActive(true);
            var element = newObject.GetComponent<NguiLayoutListsElement>();
            if (element == null)
            {
                element = newObject.AddComponent<NguiLayoutListsElement>();
                GetComponentWrapper.CleanCache();
            }
            pool.Push(element);
        }

        /// <summary>
        /// Adds one element per frame until the pool holds PrepareElementsInPool. Elements taken by
        /// AddElement in the meantime lower the count, so more may be created.
        /// </summary>
        private IEnumerator PreparePoolObjectsRoutine()
        {
            while (pool.Count < PrepareElementsInPool)
            {
                InstantiateInPool();
                yield return null;
            }
        }

        #endregion
    }
}
