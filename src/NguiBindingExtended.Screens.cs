using UnityEngine;

/// <summary>
/// The screens a binding lies in.
/// </summary>
public partial class NguiBindingExtended
{
	/// <summary>
	/// The nearest view model (DeprecatedViewModelAbstract) above the binding; null when none.
	/// </summary>
	protected DeprecatedViewModelAbstract ViewModel
	{
		get { return GetComponentInParent<DeprecatedViewModelAbstract>(); }
	}

	/// <summary>
	/// The nearest view (DeprecatedUIView, beside its view model) above the binding; null when
	/// none.
	/// </summary>
	protected DeprecatedUIView View
	{
		get { return GetComponentInParent<DeprecatedUIView>(); }
	}

	/// <summary>
	/// The nearest screen controller above the binding; null when none.
	/// </summary>
	protected ScreenController ScreenController
	{
		get { return GetComponentInParent<ScreenController>(); }
	}
}
