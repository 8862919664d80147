using UnityEngine;

namespace NguiLayouts.Lists
{
	/// <summary>
	/// The screen an element lies in.
	/// </summary>
	public partial class NguiLayoutListsElement
	{
		/// <summary>
		/// The nearest view model (DeprecatedViewModelAbstract) above the element; null when none.
		/// </summary>
		protected DeprecatedViewModelAbstract ViewModel
		{
			get { return GetComponentInParent<DeprecatedViewModelAbstract>(); }
		}
	}
}
