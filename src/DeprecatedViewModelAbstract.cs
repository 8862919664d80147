using System;

/// <summary>
/// Base of the view models moved onto ScreenController that still show and hide through a
/// DeprecatedUIView on the same object. OnShownEvent runs each time the view has been shown.
/// </summary>
public abstract class DeprecatedViewModelAbstract : ScreenController
{
	private DeprecatedUIView view;
	private NguiRootContext rootContext;

	public DeprecatedUIView View
	{
		get
		{
			if (view == null)
				view = GetComponent<DeprecatedUIView>();
			return view;
		}
	}

	/// <summary>
	/// The screen's own root data context, else the scene's, as ViewModelAbstract finds it.
	/// </summary>
	protected NguiRootContext RootContext
	{
		get
		{
			if (rootContext == null)
				rootContext = GetComponent<NguiRootContext>();
			if (rootContext == null)
				rootContext = (N2ORootContext)FindObjectOfType(typeof(N2ORootContext));
			return rootContext;
		}
	}

	protected virtual void OnShownEvent() {}

	/// <summary>
	/// A view model's back button does nothing unless it says otherwise, as ViewModelAbstract's.
	/// </summary>
	public override void OnBackPressed() {}

	/// <summary>
	/// The back key goes through HardwareBackPressed, so a subclass may take it as a protected
	/// hook of its own.
	/// </summary>
	public sealed override void OnHardwareBackPressed()
	{
		HardwareBackPressed();
	}

	internal virtual void HardwareBackPressed()
	{
		OnBackPressed();
	}

	internal override void OnScreenAwake()
	{
		Events.OnShown.Add(OnShownEvent);
	}

	internal override void ShowView(Action done)
	{
		if (View != null)
			View.Show(done);
		else
			base.ShowView(done);
	}

	internal override void HideView(Action done)
	{
		if (View != null)
			View.Hide(done);
		else
			base.HideView(done);
	}

	/// <summary>
	/// Called by the view when it is closed directly; it hides itself and then calls
	/// OnClosePassed.
	/// </summary>
	public void OnCloseCalled()
	{
		BeginClose();
	}

	public void OnClosePassed()
	{
		FinishClose();
	}
}
