using UnityEngine;

/// <summary>
/// Base behaviour with cached getters for the NGUI (and other) components on its own object. A getter looks the
/// component up on first use and again while it is missing, so a component added later is found.
/// </summary>
public abstract class QuickGettersMonoBehaviour : MonoBehaviour
{
	private Transform cachedTransform;
	private UIWidget widget;
	private UILabel label;
	private UISprite sprite;
	private UIPanel panel;
	private UIScrollView selfScrollView;
	private NguiItemDataContext itemDataContext;
	private BoxCollider boxCollider;
	private UIViewAnimatorAbstract viewAnimator;
	private NguiLayouts.Lists.NguiLayoutListAbstract parentListLayout;
	private NGUIExtensions.UIPanelDraggable draggablePanel;

	public Transform CachedTransform
	{
		get { return cachedTransform != null ? cachedTransform : (cachedTransform = GetComponent<Transform>()); }
	}

	/// <summary>
	/// The screen this object lies in; null when none.
	/// </summary>
	public DeprecatedViewModelAbstract ViewModel
	{
		get { return GetComponentInParent<DeprecatedViewModelAbstract>(); }
	}

	public UIWidget Widget
	{
		get { return widget != null ? widget : (widget = GetComponent<UIWidget>()); }
	}

	public UILabel Label
	{
		get { return label != null ? label : (label = GetComponent<UILabel>()); }
	}

	public UISprite Sprite
	{
		get { return sprite != null ? sprite : (sprite = GetComponent<UISprite>()); }
	}

	public UIPanel Panel
	{
		get { return panel != null ? panel : (panel = GetComponent<UIPanel>()); }
	}

	/// <summary>
	/// The scroll view on this object itself (a list that scrolls its own panel).
	/// </summary>
	public UIScrollView SelfScrollView
	{
		get { return selfScrollView != null ? selfScrollView : (selfScrollView = GetComponent<UIScrollView>()); }
	}

	public BoxCollider BoxCollider
	{
		get { return boxCollider != null ? boxCollider : (boxCollider = GetComponent<BoxCollider>()); }
	}

	public UIViewAnimatorAbstract ViewAnimator
	{
		get { return viewAnimator != null ? viewAnimator : (viewAnimator = GetComponent<UIViewAnimatorAbstract>()); }
	}

	public NguiItemDataContext ItemDataContext
	{
		get { return itemDataContext != null ? itemDataContext : (itemDataContext = GetComponent<NguiItemDataContext>()); }
	}

	/// <summary>
	/// The nearest layout list above this object, whose element this object is part of.
	/// </summary>
	public NguiLayouts.Lists.NguiLayoutListAbstract ParentListLayout
	{
		get { return parentListLayout != null ? parentListLayout : (parentListLayout = gameObject.GetFirstParentByType<NguiLayouts.Lists.NguiLayoutListAbstract>(false)); }
	}

	/// <summary>
	/// The draggable panel this object sits in (itself or the nearest one above), which its drags
	/// move.
	/// </summary>
	public NGUIExtensions.UIPanelDraggable DraggablePanel
	{
		get { return draggablePanel != null ? draggablePanel : (draggablePanel = gameObject.GetFirstParentByType<NGUIExtensions.UIPanelDraggable>()); }
	}
}
