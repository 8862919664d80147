/*
 * Shows a collection of chat messages in a clipped panel as a virtualized list, giving a pooled
 * prefab instance only to rows whose bounds intersect the panel. Collection events only raise
 * itemsChanged. On the next Update the newest item gets a default bound, all bounds are restacked
 * from the top, rows return to the pool, and the view scrolls so the last message lines up with
 * the panel bottom. Drag shifts the clip offset and the panel position in opposite directions,
 * then re-runs UpdateVisibility. Each frame, Update also pulls the list back when an edge passes
 * the panel and decays leftover drag as inertia. Measured row sizes arrive through OnItemResized.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using EZData;

using NguiLayouts;

using UnityEngine;

public class NguiChatListBinding : NguiBindingWithCenterers
{
	Collection<NDataTeamChatMessage> collection;

	[SerializeField]
	private GameObject messagePrefab;

	[SerializeField]
	private Transform poolParent;
	
	private bool itemsChanged;

	/// <summary>
	/// Keyed by collection index; y is the row centre and z its height, taken from the prefab until
	/// the row reports its real size.
	/// </summary>
	private readonly Dictionary<int, Vector4> childrenBounds = new Dictionary<int, Vector4>();

	private Vector4 defaultChildPosAndSize = Vector4.zero;
	
	private readonly List<NguiItemDataContextWithGetter> messages = new List<NguiItemDataContextWithGetter>();

	private readonly List<GameObject> pool = new List<GameObject>();

	private Vector2 clipOffsetBuffer = Vector2.zero;
	private Vector3 localPositionBuffer = Vector3.zero;

	/// <summary>
	/// Last applied drag, reused by Update as inertia or pull-back velocity.
	/// </summary>
	private Vector2 prevFrameDragDelta = Vector2.zero;

	/// <summary>
	/// x is the top edge and y the bottom edge of the clip region; baseClipRegion.w is its height,
	/// so an offset of 0 with height 400 gives 200 and -200.
	/// </summary>
	private Vector2 panelTopBottom = Vector2.zero;

	public override void Awake()
	{
		defaultChildPosAndSize = NguiLayoutHelpers.GetChildPositionAndSize(messagePrefab.transform);
		
		panelTopBottom.Set(Panel.clipOffset.y + Panel.baseClipRegion.w / 2f, Panel.clipOffset.y - Panel.baseClipRegion.w / 2f);
	}

	protected override void Bind()
	{
		collection = FindCollection(GetPath(), null, null, null, null) as Collection<NDataTeamChatMessage>;

		if (collection != null)
		{
			collection.OnItemsClear += CollectionOnOnItemsClear;
			collection.OnItemInsert += CollectionOnOnItemInsert;
			collection.OnItemRemove += CollectionOnOnItemRemove;
			collection.OnItemsReorder += CollectionOnOnItemsReorder;
			collection.OnCollectionRefresh += CollectionOnOnCollectionRefresh;
		}
	}

	private void CollectionOnOnCollectionRefresh()
	{
		itemsChanged = true;
	}

	private void CollectionOnOnItemsReorder(int oldPosition, int newPosition)
	{
		itemsChanged = true;
	}

	private void CollectionOnOnItemRemove(int position)
	{
		itemsChanged = true;
	}

	private void CollectionOnOnItemInsert(int position, Context insertedItem)
	{
		itemsChanged = true;
	}

	private void CollectionOnOnItemsClear()
	{
		itemsChanged = true;
	}

	protected override void Unbind()
	{
		if (collection != null)
		{
			collection.OnItemsClear -= CollectionOnOnItemsClear;
			collection.OnItemInsert -= CollectionOnOnItemInsert;
			collection.OnItemRemove -= CollectionOnOnItemRemove;
			collection.OnItemsReorder -= CollectionOnOnItemsReorder;
			collection.OnCollectionRefresh -= CollectionOnOnCollectionRefresh;
		}

		collection = null;
	}

	public void Drag(Vector2 delta)
	{
		prevFrameDragDelta.Set(delta.x, delta.y);
		
		// Lowering the clip offset by delta.y while raising the panel by delta.y keeps the clip
		// window fixed on screen while the content scrolls.
		clipOffsetBuffer.Set(0f, Panel.clipOffset.y - delta.y);
		Panel.clipOffset = clipOffsetBuffer;
		
		localPositionBuffer.Set(Panel.cachedTransform.localPosition.x, Panel.cachedTransform.localPosition.y + delta.y, Panel.cachedTransform.localPosition.z);
		Panel.cachedTransform.localPosition = localPositionBuffer;

		panelTopBottom.Set(Panel.clipOffset.y + Panel.baseClipRegion.w / 2f, Panel.clipOffset.y - Panel.baseClipRegion.w / 2f);
		
		UpdateVisibility();
	}

	private void Update()
	{
		if (collection == null) return;

		if (itemsChanged)
		{
			// Only the newest index is added here; any gaps below it are filled with the default
			// size by RecalculatePositions.
			if (!childrenBounds.ContainsKey(collection.Count - 1))
			{
				childrenBounds.Add(collection.Count - 1, defaultChildPosAndSize.Clone());
			}
		}

		// Runs every frame, so bounds stay consistent after any size change.
		RecalculatePositions();

		if (itemsChanged)
		{
			ClearMessages();

			if (childrenBounds.Count > 0)
			{
				Vector4 bounds = childrenBounds[collection.Count - 1];
				// Bottom of the last row plus 10 padding; for a row centred at -500 with height 40
				// this is -530, so the drag lowers the clip offset by 530.
				float maxPosition = bounds.y - bounds.z / 2f - 10f;
				
				prevFrameDragDelta.Set(0f, -maxPosition);
				
				Drag(prevFrameDragDelta);
				// Cleared so the jump is not replayed as inertia on the following frames.
				prevFrameDragDelta.Set(0f, 0f);
			}
			else
			{
				UpdateVisibility();
			}

			itemsChanged = false;
		}

		if (childrenBounds.Count > 0 && collection.Count > 0)
		{
			Vector4 firstChildBounds = childrenBounds[0];
			Vector4 lastChildBounds = childrenBounds[collection.Count - 1];

			float first = firstChildBounds.y + firstChildBounds.z / 2f + 10f; // top

			float last = lastChildBounds.y - lastChildBounds.z / 2f - 10f; // bottom

			// The first row's top sits below the panel top, leaving a gap; each frame closes two
			// thirds of it, so a 90 gap shrinks to about 31, then about 10.
			if (first < panelTopBottom.x) // emulated pulling
			{
				float dist = panelTopBottom.x - first;
				
				prevFrameDragDelta.Set(0f, dist);
				
				Drag(prevFrameDragDelta * 0.66f);

				// Below 33 units the stored delta is dropped, so no inertia follows the pull-back.
				if (dist < 33f) prevFrameDragDelta.Set(0f, 0f);
			}
			else if (last > panelTopBottom.y) // emulated pulling
			{
				float dist = last - panelTopBottom.y;
				
				prevFrameDragDelta.Set(0f, -dist);
				
				Drag(prevFrameDragDelta * 0.66f);
				
				if (dist < 33f) prevFrameDragDelta.Set(0f, 0f);
			}
			else if (prevFrameDragDelta.magnitude > float.Epsilon)
			{
				// Drag stores each scaled delta, so motion decays: a delta of 30 drags 19.8, 13.1
				// and 8.6, then one last 5.7 because 8.6 is under 10, and stops.
				if (prevFrameDragDelta.magnitude > 10f)
				{
					// drag "inertion"
					Drag(prevFrameDragDelta * 0.66f);
				}
				else // pause
				{
					Drag(prevFrameDragDelta * 0.66f);
					prevFrameDragDelta.Set(0f, 0f);
				}
			}
		}
	}

	private NguiItemDataContextWithGetter GetMessageItem(int index)
	{
		// Negative indexes clamp to 0; an index past the end grows the list with pooled or new
		// rows.
		if (index < 0) index = 0;

		while (index >= messages.Count)
		{
			GameObject newMessage = PoolShift();
			newMessage.ResetTransform(CachedTransform);
			NguiItemDataContextWithGetter button = newMessage.GetComponent<NguiItemDataContextWithGetter>();
			messages.Add(button);
			
			// Subscribed here and removed in MoveMessageToPool, so only rows in use report size
			// changes.
			button.OnItemWidgetSizeChanged += OnItemResized;
		}

		return messages[index];
	}

	private GameObject PoolShift()
	{
		GameObject clone;

		if (pool.Count == 0)
		{
			// With an empty pool a new instance is created under poolParent; GetMessageItem then
			// moves it under this binding.
			clone = messagePrefab.Instantiate(poolParent);
			return clone;
		}

		// Takes from the front, so rows leave the pool in the order they entered it.
		clone = pool[0];
		pool.RemoveAt(0);
		return clone;
	}

	private void ClearMessages()
	{
		while (messages.Count > 0) MoveMessageToPool(messages[0]);
	}

	private void MoveMessageToPool(NguiItemDataContextWithGetter messageItem)
	{
		messageItem.OnItemWidgetSizeChanged -= OnItemResized;

		GameObject clone = messageItem.gameObject;
		clone.ResetTransform(poolParent);

		// Both checks let a row be returned twice without throwing or being pooled twice.
		if (messages.Contains(messageItem)) messages.Remove(messageItem);
		if (!pool.Contains(clone)) pool.Add(clone);
	}

	private void OnItemResized(NguiItemDataContextWithGetter changedMessageItem)
	{
		// Re-measures every active row, not just the changed one, keyed by the index each row was
		// last given.
		foreach (NguiItemDataContextWithGetter message in messages)
		{
			if (!childrenBounds.ContainsKey(message.Index))
			{
				childrenBounds.Add(message.Index, NguiLayoutHelpers.GetChildPositionAndSize(message.CachedTransform));
			}
			else
			{
				childrenBounds[message.Index] = NguiLayoutHelpers.GetChildPositionAndSize(message.CachedTransform);
			}
		}

		RecalculatePositions();
		UpdateVisibility();
	}

	private void RecalculatePositions()
	{
		Vector3 curPos = Vector3.zero;
		// Fills every index from 0 to the largest key; heights 40 and 60 give centres -20 and -80
		// (40 plus 10 padding plus 30).
		int maxKey = childrenBounds.MaxKey();

		for (int i = 0; i <= maxKey; i++)
		{
			if (!childrenBounds.ContainsKey(i)) childrenBounds.Add(i, defaultChildPosAndSize.Clone());

			curPos.y -= childrenBounds[i].z / 2f; // height/2
			// x is forced to 0 and only y is rewritten; the measured z and w are kept.
			childrenBounds[i] = new Vector4(0f, curPos.y, childrenBounds[i].z, childrenBounds[i].w);

			curPos.y -= childrenBounds[i].z / 2f; // height/2
			curPos.y -= 10f; // padding
		}
	}

	private void UpdateVisibility()
	{
		int newMessagesIndex = 0;

		// Visible messages are assigned to pooled items in order, so item k shows the k-th visible
		// message, not a fixed index.
		for (int i = 0; i < collection.Count; i++)
		{
			Vector4 childBounds = childrenBounds[i];
			bool intersects = Panel.Intersects(childBounds, 2f);
			if (intersects)
			{
				NguiItemDataContextWithGetter messageItem = GetMessageItem(newMessagesIndex);
				messageItem.CachedTransform.localPosition = new Vector3(0f, childBounds.y, 0f);
				GameObject gameObject = messageItem.gameObject;
				// The zero-padded index, such as 0007 for 7, keeps rows sorted by name in the
				// hierarchy.
				gameObject.name = i.ToString("0000");

				messageItem.SetUpContext(collection.GetItem(i));
				messageItem.SetIndex(i);

				newMessagesIndex++;
			}
		}

		// Items beyond the visible count return to the pool, taken from the end of the list.
		while (newMessagesIndex < messages.Count)
		{
			MoveMessageToPool(messages[messages.Count - 1]);
		}
	}
}
