/*
 * Drives a screen's show, hide and close lifecycle on top of a view model and an optional
 * animator, both taken from the same GameObject in Awake. Show and Hide pass a completion method
 * to the animator, or run it at once when there is no animator. Those completion methods raise the
 * per-instance callbacks and the static OnAnimationEnd notice. While an animation runs on any
 * layer but Tickers, BaseScreenController.UIEventsEnabled is switched off, and it is switched back
 * on at completion. Close runs once per Closed flag and tells the view model both when it starts
 * and when it has finished.
 */
using System;
using UnityEngine;

public partial class DeprecatedUIView : MonoBehaviour, ScreenEvents
{
	[SerializeField]
	private UIManager.RootLayer layer = UIManager.RootLayer.Main;

	private bool shown;

	private bool hiding;

	public event Action onStartedCallback;

	public event Action onShownCallback;

	public event Action onHiddenCallback;

	public event Action onClosedCallback;

	public static event Action<DeprecatedUIView> OnAnimationEnd;

	public static event Action<DeprecatedUIView> OnGamepadViewHiding;

	public static event Action<DeprecatedUIView> OnGamepadCheckReady;

	public DeprecatedViewModelAbstract ViewModel { get; protected set; }

	public UIViewAnimatorAbstract ViewAnimatior { get; protected set; }

	public void FireOnInited()
	{
		// One-shot: the started callbacks run only after the view model reports Initialized, and
		// the list is then cleared so later calls do nothing.
		if (this.ViewModel.Initialized && this.onStartedCallback != null)
		{
			this.onStartedCallback();
			this.onStartedCallback = null;
		}
	}

	public void ClearScreenEvents()
	{
		this.onStartedCallback = null;
		this.onShownCallback = null;
		this.onHiddenCallback = null;
		this.onClosedCallback = null;
	}

	public void FireGamepadCheckReady()
	{
		// Fires only while the view is both shown and initialized, so gamepad listeners never see
		// a half-built or hidden screen.
		if (this.Shown && this.ViewModel.Initialized && DeprecatedUIView.OnGamepadCheckReady != null)
		{
			DeprecatedUIView.OnGamepadCheckReady(this);
		}
	}

	public UIManager.RootLayer Layer
	{
		get
		{
			return this.layer;
		}
	}

	public bool Shown
	{
		get
		{
			// True only when the flag is set and the view model's root layer is also visible, so
			// hiding the layer makes Shown false without changing the flag.
			return this.shown && this.ViewModel.RootLayer.Visible;
		}
		set
		{
			this.shown = value;
		}
	}

	public bool Hiding
	{
		get
		{
			return this.hiding;
		}
	}

	public bool Closed { get; set; }

	private void Awake()
	{
		this.ViewModel = base.GetComponent<DeprecatedViewModelAbstract>();
		this.ViewAnimatior = base.GetComponent<UIViewAnimatorAbstract>();
	}

	public void Show(Action onShown = null)
	{
		base.gameObject.SetActive(true);
		if (onShown != null)
		{
			// Joins the persistent onShownCallback list, so it runs again on every later show
			// until ClearScreenEvents empties the list.
			this.onShownCallback += onShown;
		}
		if (this.Layer != UIManager.RootLayer.Tickers)
		{
			// Input stays off for the whole show animation and is turned back on in CallOnShown.
			BaseScreenController.UIEventsEnabled = false;
		}
		if (this.ViewAnimatior != null)
		{
			this.ViewAnimatior.Show(this.CallOnShown);
		}
		else
		{
			this.CallOnShown();
		}
	}

	private void CallOnShown()
	{
		if (this.Layer != UIManager.RootLayer.Tickers)
		{
			BaseScreenController.UIEventsEnabled = true;
		}
		// The flag is set only once the animation has finished, so Shown stays false while the
		// view is still fading in.
		this.Shown = true;
		if (this.onShownCallback != null)
		{
			this.onShownCallback();
		}
		if (DeprecatedUIView.OnAnimationEnd != null)
		{
			DeprecatedUIView.OnAnimationEnd(this);
		}
	}

	public void Close(Action onHidden = null)
	{
		// A second Close is ignored until something resets Closed, as
		// VMCarLikeStatus.RestartScreen does.
		if (this.Closed)
		{
			return;
		}
		this.Closed = true;
		this.ViewModel.OnCloseCalled();
		// When shown, onHidden joins onHiddenCallback and the hide animation runs first, so the
		// order is OnAnimationEnd, onHiddenCallback, then CallOnClosed.
		if (this.Shown)
		{
			if (onHidden != null)
			{
				this.onHiddenCallback += onHidden;
			}
			this.Hide(this.CallOnClosed);
			return;
		}
		// Not shown: no animation runs, so the gamepad notice, onHidden and the close callbacks
		// all fire at once.
		if (DeprecatedUIView.OnGamepadViewHiding != null)
		{
			DeprecatedUIView.OnGamepadViewHiding(this);
		}
		onHidden.FireEvent();
		this.CallOnClosed();
	}

	public void Hide(Action onHidden = null)
	{
		if (DeprecatedUIView.OnGamepadViewHiding != null)
		{
			DeprecatedUIView.OnGamepadViewHiding(this);
		}
		// Shown drops before the animation starts, so code that polls Shown treats the view as
		// gone for the whole hide.
		this.Shown = false;
		this.hiding = true;
		if (this.Layer != UIManager.RootLayer.Tickers)
		{
			BaseScreenController.UIEventsEnabled = false;
		}
		if (this.ViewAnimatior != null)
		{
			this.ViewAnimatior.Hide(delegate
			{
				this.FireOnHidden(onHidden);
			});
		}
		else
		{
			this.FireOnHidden(onHidden);
		}
	}

	private void FireOnHidden(Action onHidden)
	{
		if (this.Layer != UIManager.RootLayer.Tickers)
		{
			BaseScreenController.UIEventsEnabled = true;
		}
		if (DeprecatedUIView.OnAnimationEnd != null)
		{
			DeprecatedUIView.OnAnimationEnd(this);
		}
		if (this.onHiddenCallback != null)
		{
			this.onHiddenCallback();
		}
		// The onHidden passed to Hide runs after the registered onHiddenCallback list.
		if (onHidden != null)
		{
			onHidden();
		}
	}

	private void CallOnClosed()
	{
		if (this.onClosedCallback != null)
		{
			this.onClosedCallback();
		}
		// The view model hears about the close only after every close callback has run.
		this.ViewModel.OnClosePassed();
	}

	public void UpdateBindings()
	{
		NguiBinding[] bindings = base.gameObject.GetRecoursivelyAllObjectsByType<NguiBinding>(false, false);
		if (bindings != null)
		{
			foreach (NguiBinding nguiBinding in bindings)
			{
				// Only bindings that are enabled and active in the hierarchy are refreshed.
				if (nguiBinding != null && nguiBinding.enabled && nguiBinding.gameObject.activeSelf && nguiBinding.gameObject.activeInHierarchy)
				{
					nguiBinding.UpdateBinding();
				}
			}
		}
	}

	public void UnbindAll()
	{
		NguiBindingExtended[] bindings = base.gameObject.GetRecoursivelyAllObjectsByType<NguiBindingExtended>(false, false);
		if (bindings != null)
		{
			foreach (NguiBindingExtended nguiBindingExtended in bindings)
			{
				if (nguiBindingExtended != null)
				{
					nguiBindingExtended.ForceUnbind();
				}
			}
		}
	}
}
