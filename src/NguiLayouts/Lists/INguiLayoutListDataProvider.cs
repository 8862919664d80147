namespace NguiLayouts.Lists
{
	/// <summary>
	/// What a NguiLayoutList shows: the number of items, whether they can be shown yet, and the
	/// set-up of the element standing for one item.
	/// </summary>
	public interface INguiLayoutListDataProvider
	{
		bool Ready { get; }

		int Count { get; }

		/// <summary>The index the list scrolls to when asked to focus.</summary>
		int FocusIndex { get; }

		void SelectIndex(int index);

		/// <summary>Fills the element with the item at its Index; false when it could not.</summary>
		bool SetUpElement(NguiLayoutListsElement element);
	}
}
