/*
 * Drives a screen's visibility lifecycle by activating, hiding and closing its GameObject, running
 * an optional animator on the same object, and relaying each stage to its view model and
 * subscribers. Show activates the object and, after the animator finishes (or at once without
 * one), marks it shown and raises the shown callbacks and OnAnimationEnd. Close runs once: it
 * disables colliders, notifies the view model, and hides the view if it is shown. CallOnClosed
 * then notifies subscribers, clears every instance callback and destroys the object. Instance
 * events belong to one view, while the static events reach listeners for all views.
 */
using System;
using UnityEngine;
using EVTELIX;

public class UIView : MonoBehaviour
{
	public event UIRootManager.ViewModelCallback OnInitedCallback;
	public event UIRootManager.ViewModelCallback OnShownCallback;
	public event UIRootManager.ViewModelCallback OnHiddenCallback;
	public event UIRootManager.ViewModelCallback OnClosedCallback;

	// events "shown" and "hidden" for 3D objects 
	public static event Action<UIView> OnAnimationEnd;

	// events for gamepad check purpose
	public static event Action<UIView> OnGamepadViewHiding;
	public static event Action<UIView> OnGamepadCheckReady;


	public ViewModelAbstract ViewModel { get; protected set; }
	public
	UIViewAnimatorAbstract ViewAnimatior { get; protected set; }

	[SerializeField]
	private UIManager.RootLayer layer = UIManager.RootLayer.Main;

	private bool shown;
	private bool hiding;

	/// <summary>
	/// Fires the init subscribers at most once, because the event is cleared after firing. Calls
	/// made before ViewModel.Initialized is set do nothing; ViewModelAbstract.DoInit calls this
	/// right after setting it.
	/// </summary>
	public void FireOnInited ()
	{
		if (ViewModel.Initialized && OnInitedCallback != null) {
			OnInitedCallback(ViewModel);
			OnInitedCallback = null;
		}
	}

	public void FireGamepadCheckReady()
	{
		if (Shown && ViewModel.Initialized && OnGamepadCheckReady != null)
		{
			OnGamepadCheckReady(this);
		}
	}
	
	public UIManager.RootLayer Layer {
		get { return layer; }
	}

	/// <summary>
	/// True only while the local flag is set and the view model's root layer reports Visible, so a
	/// view on a hidden layer reads as not shown even after its show finished.
	/// </summary>
	public bool Shown {
		get {
			return shown && ViewModel.RootLayer.Visible; 
		}
		private set {
			shown = value;
		}
	}

	public bool Hiding {
		get { return hiding; }
	}

	public bool Closed {
		get;
		private set;
	}
	
	private void Awake()
	{
		ViewModel = GetComponent<ViewModelAbstract>();
		ViewAnimatior = GetComponent<UIViewAnimatorAbstract>();
	}

	public void Show (UIRootManager.ViewModelCallback onShown = null)
	{
		this.gameObject.SetActive(true);
		if (onShown != null) {
			// Subscribers added here stay attached until CallOnClosed clears them, so they also
			// run on any later Show of the same view.
			OnShownCallback += onShown;
		}
		if (ViewAnimatior != null) {
			ViewAnimatior.Show(CallOnShown);
		} else {
			CallOnShown();
		}
	}

	private void CallOnShown()
	{
		Shown = true;
		if (OnShownCallback != null) {
			OnShownCallback(ViewModel);
		}
		if (OnAnimationEnd != null) {
			OnAnimationEnd(this);
		}
	}

	/// <summary>
	/// Activates the object and sets the Shown flag like Show, but raises neither OnShownCallback
	/// nor OnAnimationEnd.
	/// </summary>
	public void ShowWithNoEvents(Action onShown = null)
	{
		this.gameObject.SetActive(true);
		if (ViewAnimatior != null) {
			ViewAnimatior.Show(() => {
				Shown = true;
				if (onShown != null) {
					onShown();
				}
			});
		} else {
			Shown = true;
			if (onShown != null) {
				onShown();
			}
		}
	}

	public void Close (UIRootManager.ViewModelCallback onHidden = null)
	{
		// Makes Close idempotent: a second call returns before any callback is queued.
		if (Closed) {
			return;
		}
		Closed = true;
		// Colliders are turned off first, so the view takes no more collider-based input while it
		// hides.
		DisableAllColliders();
		ViewModel.OnCloseCalled();

		if (Shown) {
			if (onHidden != null) {
				OnHiddenCallback += onHidden;
			}
			Hide(CallOnClosed);
		} else {
			if(OnGamepadViewHiding != null)
				OnGamepadViewHiding(this);
			if (onHidden != null) {
				onHidden(ViewModel);
			}
			CallOnClosed();
		}
	}

	/// <summary>
	/// Closes the view and, once it has hidden, loads the scene.
	/// </summary>
	public void CloseAndChangeScene (string sceneName)
	{
		// The scene load is the close's onHidden callback, so it starts after the hide finishes,
		// or immediately when the view was not shown.
		Close(vm => UIRootManager.LoadScene(sceneName));
	}

	/// <summary>
	/// Closes this view, then opens T.
	/// </summary>
	public void CloseAndShowAnotherView<T>() where T : BaseScreenController
	{
		Close(vm => UIRootManager.OpenView<T>());
	}

	public void Hide (Action onHidden = null)
	{
		if(OnGamepadViewHiding != null)
			OnGamepadViewHiding(this);
		
		// Shown is cleared before the animator starts, so it is false for the whole hide
		// animation.
		Shown = false;
		hiding = true;
		
		if (ViewAnimatior != null) {
			ViewAnimatior.Hide(() => {
				FireOnHidden(onHidden);
			});
		} else {
			FireOnHidden(onHidden);
		}
	}

	private void FireOnHidden(Action onHidden)
	{
		if (OnAnimationEnd != null) {
			OnAnimationEnd(this);
		}
		// Runs before onHidden, so when Close passes CallOnClosed as onHidden, hidden subscribers
		// run before the object is torn down.
		if (OnHiddenCallback != null) {
			OnHiddenCallback(ViewModel);
		}
		if (onHidden != null) {
			onHidden();
		}
	}

	private void CallOnClosed ()
	{
		if (OnClosedCallback != null) {
			OnClosedCallback(ViewModel);
		}
		
		// The close is reported while the object still exists; the callbacks are cleared only
		// afterwards, so none of them can fire again.
		ViewModel.OnClosePassed();
		
		OnInitedCallback = null;
		OnShownCallback = null;
		OnHiddenCallback = null;
		OnClosedCallback = null;

		this.gameObject.SetActive(false);
		this.gameObject.ResetTransform();
		Destroy(this.gameObject);
	}

	private void DisableAllColliders()
	{
		if (this.IsNull()) return;

		var colliders = this.gameObject.GetRecoursivelyAllObjectsByType<Collider>();
		foreach (var collider in colliders)
		{
			collider.enabled = false;
		}
	}

	public
	void UpdateBindings () {
		// Only bindings that are enabled and active both themselves and in the hierarchy refresh.
		// UnbindAll below forces every extended binding regardless of state.
		var bindings = this.gameObject.GetRecoursivelyAllObjectsByType<NguiBinding>();
		if (bindings != null) {
			foreach (var binding in bindings) {
				if (binding != null
						&& binding.enabled && binding.gameObject.activeSelf
						&& binding.gameObject.activeInHierarchy)
				{
					binding.UpdateBinding();
				}
			}
		}
	}

	public
	void UnbindAll () {
		var bindings = this.gameObject.GetRecoursivelyAllObjectsByType<NguiBindingExtended>();
		if (bindings != null) {
			foreach (var binding in bindings) {
				if (binding != null) {
					binding.ForceUnbind();
				}
			}
		}
	}

	/// <summary>
	/// Closes the view and loads the scene, which opens T as its first screen.
	/// </summary>
	public void CloseAndChangeScene<T>(string sceneName) where T : BaseScreenController
	{
		// As in the non-generic overload, the load runs as the onHidden callback, after the hide
		// or at once.
		Close(viewModel => DependencyInjector.Resolve<UIManager>().LoadScene<T>(sceneName));
	}
}
