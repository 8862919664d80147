/*
 * Base for screen view models: it runs a fixed lifecycle and exposes overridable hooks for each
 * stage and for common buttons. Awake reports the view to the UI manager, and Start builds the
 * context, runs the start hook, subscribes to the root layer and schedules DoInit. DoInit sets the
 * top info state, marks the model initialized, fires the view's init callback and OnInitEvent,
 * then shows the view. The view's shown callback runs any instantiators and then OnShownEvent. On
 * close, UIView calls OnCloseCalled first and OnClosePassed last.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using EVTELIX;

public class ViewModelAbstract : DeprecatedScreenController
{
	/// <summary>
	/// Static, so this one flag suppresses the Escape key for every view model at once.
	/// </summary>
	public static  bool HardwareBackLocked;
	
	[Inject]
	public Settings Settings;

	[SerializeField]
	private bool noGamepadDefaultItem;
	[SerializeField]
	private bool QuickCarInfoAvailable;
	[SerializeField]
	private bool ExecuteInstantiatorsOnShown;
	[SerializeField]
	protected AudioClip OnShownSound;
	[SerializeField]
	protected AudioClip OnHideSound;
	/// <summary>
	/// When true, the loading screen is closed on show and OnShownEvent is passed to it as the
	/// callback; when false, OnShownEvent runs directly.
	/// </summary>
	[SerializeField]
	private bool hideLoadingScreen = true;

	[Range(0f, 1f)]
	[SerializeField]
	protected float SoundVolume = 1f;
	[SerializeField]
	[Range(0f, 2f)]
	protected float SoundPitch = 1f;

	private NguiRootContext rootContext;

	#region ScreenController methods

	protected virtual void OnContextInitEvent () {}
	protected virtual void OnStartEvent () {}
	protected virtual void OnInitEvent () {}
	protected virtual void OnShownEvent () {}
	protected virtual void OnCloseEvent () {}
	protected virtual void OnClosedEvent () {}
	
	public virtual void OnLayerShown() {}
	public virtual void OnLayerHidden() {}

	#endregion

	#region View events

	protected virtual void OnPauseEvent () {}
	protected virtual void OnCarsShopEvent () {}
	protected virtual void OnDisassemblyEvent () {}
	protected virtual void OnCarsFilterEvent () {}
	protected virtual void OnGarageEvent () {}
	protected virtual void OnStorageEvent () {}
	protected virtual void OnMarketEvent () {}
	protected virtual void OnCartEvent () {}
	protected virtual void OnCancelEvent () {}
	protected virtual void OnBackEvent () {}
	protected virtual void OnHardwareBackEvent () {}
	protected virtual void OnProfileEvent () {}
	protected virtual void OnTeamChatEvent () {}

	#endregion

	public bool NoGamepadDefaultItem {
		get { return noGamepadDefaultItem; }
	}

	protected NguiRootContext RootContext {
		get {
			if (rootContext==null) {
				// The screen's own root context, where its bindings find their context, else the
				// scene's. The lookup result is cached. If no context is found, the scene search
				// repeats on every access.
				rootContext = GetComponent<NguiRootContext>();
				if (rootContext==null)
					rootContext = (N2ORootContext)FindObjectOfType(typeof(N2ORootContext));
			}
			return rootContext;
		}
	}

	#region Context methods

	/// <summary>
	/// The value is read in DoInit, so it affects the top info only when set before DoInit runs,
	/// for example in OnContextInitEvent or OnStartEvent.
	/// </summary>
	protected void SetQuickCarInfoAviailable (bool available)
	{
		QuickCarInfoAvailable = available;
	}

	/// <summary>
	/// Opens the top car info view and returns its context. The current car is set only when the
	/// context, Settings and profile are all present, and the returned context may be null.
	/// </summary>
	protected NDataTopCarInfo InitSimpleTopInfoContext()
	{
		VMTopCarInfo.Open();

		var dataContext = N2ORootContext.GetContext<NDataTopCarInfo>();
		if (dataContext != null && Settings != null && Settings.Profile != null)
		{
			dataContext.SetCar(Settings.Profile.PlayerCars.CurrentCar);
		}

		return dataContext;
	}

	#endregion
	
	/// <summary>
	/// Sealed, so subclasses hook in through the On*Event methods; each view model reports its
	/// creation to the UI manager here.
	/// </summary>
	protected override sealed void Awake()
	{
		base.Awake();
		uiManager.ReportOnViewCreated(this);
	}

	protected virtual void Start ()
	{
		// Context init runs before the start hook, so a subclass can create its context in
		// OnContextInitEvent and use it in OnStartEvent.
		OnContextInitEvent();
		OnStartEvent();
		
		if (RootLayer != null) {
			// These handlers are removed again in OnCloseCalled.
			RootLayer.OnShown += OnLayerShown;
			RootLayer.OnHidden += OnLayerHidden;
		}
		
		StartCoroutine(DoInit());
	}
		
	private IEnumerator DoInit()
	{
		// Initialization waits until the end of the second frame after Start; Initialized, the
		// view's init callback and the first Show all come after this wait.
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		// Only views on the Main layer set the quick-info state: it is activated to match
		// QuickCarInfoAvailable and forced invisible when that is false.
		if (View.Layer == UIManager.RootLayer.Main)
		{
			var topInfoData = N2ORootContext.GetContext<NDataTopCarInfo>();
			topInfoData.QuickInfoActivateProperty.SetValue(QuickCarInfoAvailable);

			if (!QuickCarInfoAvailable)
			{
				topInfoData.QuickInfoVisibilityProperty.SetValue(false);
			}
		}
		
		// Must be set before FireOnInited, which does nothing while the model is uninitialized.
		Initialized = true;
		View.FireOnInited();
		OnInitEvent();
		ShowOnInited();
	}
	
	/// <summary>
	/// Subclasses can override this to defer or skip the automatic show and call Show themselves
	/// later.
	/// </summary>
	protected virtual void ShowOnInited() 
	{
		Show();
	}

	protected
	void Show () {
		if (View != null) {
			View.Show(OnShown);
		} else {
			// Without a View, the shown steps run at once with this view model.
			OnShown(this);
		}
	}

	private void OnShown(ViewModelAbstract viewModel)
	{
		if (ExecuteInstantiatorsOnShown)
		{
			// Only instantiators on this same GameObject are run, and they run on every show.
			var viewInstantiators = this.gameObject.GetComponents<ViewElementInstantiator>();
			foreach (var instantiator in viewInstantiators)
			{
				instantiator.DoInstantiate();
			}
		}

		if (hideLoadingScreen) {
			uiManager.CloseLoading(OnShownEvent);
		} else {
			OnShownEvent();
		}
	}

	protected virtual void Update()
	{
		// Escape key-up acts only while this view is shown and the static lock is clear;
		// OnHardwareBackPressed then checks the input and button locks as well.
		if (!HardwareBackLocked && Shown && Input.GetKeyUp(KeyCode.Escape))
		{
			OnHardwareBackPressed();
		}
	}

	/// <summary>
	/// Called by UIView.Close before any hide animation; it removes the layer handlers added in
	/// Start, then runs OnCloseEvent.
	/// </summary>
	public void OnCloseCalled()
	{
		if (RootLayer != null) {
			RootLayer.OnShown -= OnLayerShown;
			RootLayer.OnHidden -= OnLayerHidden;
		}

		OnCloseEvent();
	}

	/// <summary>
	/// Called when UIView finishes closing, before it clears its callbacks and destroys its object.
	/// </summary>
	public void OnClosePassed()
	{
		uiManager.ReportOnViewClosed(this);
		OnClosedEvent();
	}

	/// <summary>
	/// While set, the buttons the view's layout preconfigures (profile, pause, back, garage, shops,
	/// storage, market, cart, cancel) ignore presses, as they do while input is locked.
	/// </summary>
	public bool PreconfiguredButtonsLocked { get; set; }

	/// <summary>
	/// Each press handler forwards to its virtual hook only when neither input nor preconfigured
	/// buttons are locked; a blocked press is dropped, not queued.
	/// </summary>
	public void OnProfilePressed()
	{
		if (!InputLocked && !PreconfiguredButtonsLocked) {
			OnProfileEvent();
		}
	}

	public void OnPausePressed()
	{
		if (!InputLocked && !PreconfiguredButtonsLocked) {
			OnPauseEvent();
		}
	}

	public void OnBackPressed()
	{
		if (!InputLocked && !PreconfiguredButtonsLocked) {
			OnBackEvent();
		}
	}

	/// <summary>
	/// Reached both from a button and from Escape in Update, so both paths pass the same lock
	/// checks.
	/// </summary>
	public void OnHardwareBackPressed()
	{
		if (!InputLocked && !PreconfiguredButtonsLocked) {
			OnHardwareBackEvent();
		}
	}

	public void OnCarsShopPressed () {
		if (!InputLocked && !PreconfiguredButtonsLocked) {
			OnCarsShopEvent();
		}
	}

	public void OnDisassemblyPressed () {
		if (!InputLocked && !PreconfiguredButtonsLocked) {
			OnDisassemblyEvent();
		}
	}

	public void OnCarsFilterPressed () {
		if (!InputLocked && !PreconfiguredButtonsLocked) {
			OnCarsFilterEvent();
		}
	}

	public void OnGaragePressed () {
		if (!InputLocked && !PreconfiguredButtonsLocked) {
			OnGarageEvent();
		}
	}

	
	public void OnTeamChatPressed () {
		if (!InputLocked && !PreconfiguredButtonsLocked) {
			OnTeamChatEvent();
		}
	}
	
	public void OnStoragePressed () {
		if (!InputLocked && !PreconfiguredButtonsLocked) {
			OnStorageEvent();
		}
	}

	public void OnMarketPressed () {
		if (!InputLocked && !PreconfiguredButtonsLocked) {
			OnMarketEvent();
		}
	}

	public void OnCartPressed () {
		if (!InputLocked && !PreconfiguredButtonsLocked) {
			OnCartEvent();
		}
	}

	public void OnCancelPressed()
	{
		if (!InputLocked && !PreconfiguredButtonsLocked) {
			OnCancelEvent();
		}
	}
}
