using UnityEngine;

namespace NguiLayouts.Lists
{
	/// <summary>
	/// One element of a NguiLayoutList: it stands for the item at Index.
	/// </summary>
	public partial class NguiLayoutListsElement : MonoBehaviour
	{
		private NguiItemDataContext itemDataContext;

		public int Index { get; set; }

		public NguiItemDataContext ItemDataContext
		{
			get { return itemDataContext != null ? itemDataContext : (itemDataContext = GetComponent<NguiItemDataContext>()); }
		}

		/// <summary>
		/// Takes the item: the index, and the item's data as the element's data context.
		/// </summary>
		public virtual void SetContext(int itemIndex, object obj)
		{
			Index = itemIndex;
			var context = obj as EZData.Context;
			if (context != null && ItemDataContext != null)
			{
				ItemDataContext.SetIndex(itemIndex);
				ItemDataContext.SetContext(context);
			}
		}
	}
}
