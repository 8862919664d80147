/// <summary>
/// One item of a UniversalList: its place in the list, the caller's data for it and the object
/// that shows it.
/// </summary>
public class UListItem
{
	public UListItem(UniversalList list, int index, bool selectable, object customData, UListItemBehaviour itemBehaviour)
	{
		List = list;
		Index = index;
		Selectable = selectable;
		CustomData = customData;
		ItemBehaviour = itemBehaviour;
	}

	public UniversalList List { get; private set; }

	public int Index { get; private set; }

	/// <summary>
	/// A tap on a selectable item selects it; any item's tap is reported as a click.
	/// </summary>
	public bool Selectable { get; private set; }

	public object CustomData { get; private set; }

	public UListItemBehaviour ItemBehaviour { get; private set; }
}
