/*
 * Lays out team chat messages bottom-up in a panel, keeping one prefab instance per collection
 * index and showing only those near the clip region. An insert creates or reuses the row for its
 * position under preparationParent and waits for its widget to report a size. OnMessageResized
 * then sets the row's Selected flag, which here marks it as measured and displayable, and runs
 * UpdateVisibility. Positions are rebuilt from the newest index upward, using measured heights for
 * selected rows and the prefab size for the rest. While the enclosing UIScrollView drags or
 * coasts, Update repeats the visibility pass.
 */
using System.Collections.Generic;

using EZData;

using NguiLayouts;

using UnityEngine;

public class NguiTeamChatBinding : NguiBindingExtended
{
	Collection<NDataTeamChatMessage> collection;
	
	[SerializeField]
	private GameObject messagePrefab;
	
	[SerializeField]
	private Transform poolParent;

	[SerializeField]
	private Transform preparationParent;

	/// <summary>
	/// Stops UpdateVisibility from being entered again while it is running.
	/// </summary>
	private bool updating;
	
	/// <summary>
	/// Rows stay keyed by index and are not destroyed here; clearing only parks them under
	/// poolParent, where GetOrCreateMessage finds them again.
	/// </summary>
	private readonly Dictionary<int, NguiItemDataContextWithGetter> objects = new Dictionary<int, NguiItemDataContextWithGetter>();
	
	private readonly Dictionary<int, Vector3> positions = new Dictionary<int, Vector3>();
	
	private Vector4 defaultChildPosAndSize = Vector4.zero;
	
	private Vector2 panelTopBottom = Vector2.zero;

	private UIScrollView scrollView;
	
	public override void Awake()
	{
		defaultChildPosAndSize = NguiLayoutHelpers.GetChildPositionAndSize(messagePrefab.transform);

		scrollView = gameObject.GetFirstParentByType<UIScrollView>();
	}
	
	protected override void Bind()
	{
		collection = FindCollection(GetPath(), null, null, null, null) as Collection<NDataTeamChatMessage>;

		if (collection != null)
		{
			collection.OnItemsClear += OnItemsClear;
			collection.OnItemInsert += OnItemInsert;
			collection.OnItemRemove += OnItemRemove;
			collection.OnItemsReorder += OnItemsReorder;
		}
	}

	protected override void Unbind()
	{
		if (collection != null)
		{
			collection.OnItemsClear -= OnItemsClear;
			collection.OnItemInsert -= OnItemInsert;
			collection.OnItemRemove -= OnItemRemove;
			collection.OnItemsReorder -= OnItemsReorder;
		}
		
		collection = null;
	}
	
	private void OnItemsReorder(int oldPosition, int newPosition)
	{
		Debug.Log("+++++++++++++++ OnItemsReorder(" + oldPosition + ", " + newPosition + ")");
	}
	
	private void OnItemRemove(int position)
	{
		Debug.Log("+++++++++++++++ OnItemRemove(" + position + ")");
	}
	
	private void OnItemInsert(int position, Context insertedItem)
	{
		// A later insert at the same position reuses and rebinds the existing row.
		NguiItemDataContextWithGetter po = GetOrCreateMessage(position);

		po.gameObject.ResetTransform(preparationParent);

		po.gameObject.name = position.ToString("0000");
		po.SetSelected(false);

		po.SetIndex(position);
		// The handler is removed on the first resize, so each insert waits for exactly one size
		// report.
		po.OnItemWidgetSizeChanged += OnMessageResized;
		po.SetUpContext(insertedItem);
	}
	
	private void OnItemsClear()
	{
		foreach (KeyValuePair<int, NguiItemDataContextWithGetter> keyValuePair in objects)
		{
			keyValuePair.Value.gameObject.ResetTransform(poolParent);
			keyValuePair.Value.SetSelected(false);
		}

		// After the rows are parked, the clip offset and panel position are reset to zero so a new
		// list starts from the default scroll.
		CalculatePositions();

		Panel.clipOffset = Vector2.zero;
		Panel.transform.localPosition = Vector3.zero;
	}

	private NguiItemDataContextWithGetter GetOrCreateMessage(int position)
	{
		if (!objects.ContainsKey(position))
		{
			GameObject go = messagePrefab.Instantiate(preparationParent);

			objects.Add(position, go.GetComponent<NguiItemDataContextWithGetter>());
		}

		return objects[position];
	}

	private void OnMessageResized(NguiItemDataContextWithGetter messageItem)
	{
		messageItem.OnItemWidgetSizeChanged -= OnMessageResized;

		messageItem.gameObject.ResetTransform(poolParent);
		messageItem.SetSelected(true);
		
		UpdateVisibility();
	}

	private void CalculatePositions()
	{
		positions.Clear();

		Vector3 curPos = Vector3.zero;
		
		// Stacks upward from the clip bottom; with height 400 and items of 40 then 60 from the
		// end, centres are -180 and -120 (-200+40+10+30).
		curPos.y = -Panel.baseClipRegion.w / 2f;

		for (int i = collection.Count - 1; i >= 0; i--)
		{
			Vector4 childPosAndSize = defaultChildPosAndSize.Clone();

			if (objects.ContainsKey(i) && objects[i].Selected)
			{
				childPosAndSize = NguiLayoutHelpers.GetChildPositionAndSize(objects[i].CachedTransform);
			}

			curPos.y += childPosAndSize.z / 2f; // height/2
			positions.Add(i, curPos.Clone());

			curPos.y += childPosAndSize.z / 2f; // height/2
			curPos.y += 10f; // padding
		}
	}

	private void UpdateVisibility()
	{
		if (updating) return;
		updating = true;

		CalculatePositions();
		 
		// Dividing by 1 makes the band reach a full clip height above and below the offset, twice
		// the visible area, so rows are placed before they scroll in.
		panelTopBottom.Set(Panel.clipOffset.y + Panel.baseClipRegion.w / 1f, Panel.clipOffset.y - Panel.baseClipRegion.w / 1f);

		for (int i = collection.Count - 1; i >= 0; i--)
		{
			Vector3 pos = positions[i];

			NguiItemDataContextWithGetter messageItem = GetOrCreateMessage(i);

			// Rows not yet measured stay under the preparation parent until their resize arrives.
			if (messageItem.Selected)
			{
				if (pos.y < panelTopBottom.x && pos.y > panelTopBottom.y)
				{
					messageItem.gameObject.ResetTransform(CachedTransform);
					messageItem.CachedTransform.localPosition = pos;
				}
				else
				{
					messageItem.gameObject.ResetTransform(poolParent);
				}
			}
		}

		updating = false;
	}
	
	private void Update()
	{
		// Rescans only while the view moves; momentum no larger than float.Epsilon counts as
		// stopped.
		if (scrollView.isDragging || scrollView.currentMomentum.magnitude > float.Epsilon)
		{
			UpdateVisibility();
		}
	}
}
