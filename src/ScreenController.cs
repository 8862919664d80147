using System;
using System.Collections.Generic;
using EVTELIX;
using UnityEngine;

/// <summary>
/// Base of the screens that UIManager opens. It runs OnAwake, then OnStart once injected, then
/// shows the screen (through its animator when it has one) and calls OnShow; CloseScreen hides it,
/// calls OnHide and OnClose and destroys it. Events lets a caller wait for each step.
/// </summary>
public abstract class ScreenController : BaseScreenController
{
	/// <summary>
	/// Callbacks for one step of a screen's life; each runs every time the step is reached.
	/// </summary>
	public class ScreenEvent
	{
		private readonly List<Action> actions = new List<Action>();

		public void Add(Action action)
		{
			if (action != null)
				actions.Add(action);
		}

		public void Remove(Action action)
		{
			actions.Remove(action);
		}

		internal void Fire()
		{
			foreach (Action action in actions.ToArray())
				action();
		}
	}

	public class ScreenEvents
	{
		public readonly ScreenEvent OnStarted = new ScreenEvent();
		public readonly ScreenEvent OnShown = new ScreenEvent();
		public readonly ScreenEvent OnHidden = new ScreenEvent();
		public readonly ScreenEvent OnClosed = new ScreenEvent();
	}

	public event Action OnShown;
	public event Action OnHidden;
	public event Action OnClosed;

	[Inject]
	protected Settings Settings;

	/// <summary>
	/// The same settings, under the name most screens read.
	/// </summary>
	[Inject]
	protected Settings settings;

	[SerializeField]
	private UIManager.RootLayer layer = UIManager.RootLayer.Main;

	/// <summary>
	/// The parts of the top panel this screen shows; screens set it before UpdatePanel.
	/// </summary>
	[SerializeField]
	protected TopPanel.TopPanelType topPanelType = TopPanel.TopPanelType.Full;

	private readonly ScreenEvents events = new ScreenEvents();
	private bool closing;
	private bool closed;

	private UnityEngine.UI.Selectable selectedItem;

	/// <summary>
	/// The control a gamepad or keyboard starts from on this screen; setting it selects it.
	/// </summary>
	public UnityEngine.UI.Selectable SelectedItem
	{
		get { return selectedItem; }
		set
		{
			selectedItem = value;
			if (value != null)
				value.Select();
		}
	}

	public ScreenEvents Events
	{
		get { return events; }
	}

	public override UIManager.RootLayer Layer
	{
		get { return layer; }
	}

	public bool Shown { get; private set; }

	/// <summary>
	/// Opened and on its way to shown (starting or playing its show animation), not closing.
	/// </summary>
	public bool Showing
	{
		get { return !Shown && !closing; }
	}

	/// <summary>
	/// Closing and not gone yet (the hide animation plays).
	/// </summary>
	public bool Hiding
	{
		get { return closing && !closed; }
	}

	public bool Closed
	{
		get { return closed; }
	}

	public TopPanel.TopPanelType TopPanelType
	{
		get { return topPanelType; }
	}

	public override bool IsShown
	{
		get { return Shown; }
	}

	public override bool Closing
	{
		get { return closing; }
	}

	/// <summary>
	/// Screens lock and unlock their own input by setting this.
	/// </summary>
	public new bool InputLocked
	{
		get { return base.InputLocked; }
		set
		{
			if (value)
				LockInput();
			else
				UnlockInput();
		}
	}

	protected virtual void OnAwake() {}
	protected virtual void OnStart() {}
	protected virtual void OnShow() {}
	protected virtual void OnHide() {}
	protected virtual void OnClose() {}
	public virtual void OnLayerShown() {}
	protected virtual void OnLayerHidden() {}

	/// <summary>
	/// The screen's back button; it closes the screen unless a screen says otherwise.
	/// </summary>
	public virtual void OnBackPressed()
	{
		CloseScreen();
	}

	/// <summary>
	/// The device's back key; it does what the screen's back button does unless a screen says
	/// otherwise.
	/// </summary>
	public virtual void OnHardwareBackPressed()
	{
		OnBackPressed();
	}

	protected sealed override void Awake()
	{
		base.Awake();
		OnScreenAwake();
		OnAwake();
		uiManager.ReportOnScreenCreated(this);
	}

	protected void Start()
	{
		if (RootLayer != null)
		{
			RootLayer.OnShown += OnLayerShown;
			RootLayer.OnHidden += OnLayerHidden;
		}
		OnStart();
		Initialized = true;
		events.OnStarted.Fire();
		if (!BlockAutoShow)
			ShowScreen();
		OnLayerShown();
	}

	/// <summary>
	/// Set in OnStart by a screen that shows itself (ShowScreen) once its content is ready.
	/// </summary>
	protected bool BlockAutoShow;

	/// <summary>
	/// For the framework's own bases, before the screen's OnAwake.
	/// </summary>
	internal virtual void OnScreenAwake() {}

	protected void ShowScreen()
	{
		gameObject.SetActive(true);
		ShowView(CallOnShown);
	}

	/// <summary>
	/// Plays the show animation, if any, then calls done.
	/// </summary>
	internal virtual void ShowView(Action done)
	{
		if (ViewAnimator != null)
			ViewAnimator.Show(done);
		else
			done();
	}

	internal virtual void HideView(Action done)
	{
		if (ViewAnimator != null)
			ViewAnimator.Hide(done);
		else
			done();
	}

	private void CallOnShown()
	{
		if (closing)
			return;
		Shown = true;
		OnShow();
		events.OnShown.Fire();
		OnShown.FireEvent();
	}

	/// <summary>
	/// The device's back key reaches the screen only while it is shown, input is free and no screen
	/// that takes input is shown over it (the topmost takes the key).
	/// </summary>
	protected virtual void Update()
	{
		if (Shown && !closing && !ViewModelAbstract.HardwareBackLocked && !InputLocked && Input.GetKeyUp(KeyCode.Escape) && !uiManager.ShownOver(this))
			OnHardwareBackPressed();
	}

	/// <summary>
	/// Moves the gamepad's selection to the first of the elements that can take it.
	/// </summary>
	public void UpdateGamepadSelected(params UnityEngine.UI.Selectable[] elements)
	{
		foreach (UnityEngine.UI.Selectable element in elements)
		{
			if (element != null && element.IsInteractable())
			{
				element.Select();
				return;
			}
		}
	}

	public void CloseScreen()
	{
		CloseScreen(null);
	}

	/// <summary>
	/// Hides the screen and destroys it; onClosed runs after that, so it may open the next screen.
	/// A second call while closing only adds its callback.
	/// </summary>
	public void CloseScreen(Action onClosed)
	{
		if (onClosed != null)
			events.OnClosed.Add(onClosed);
		if (closing)
			return;
		BeginClose();
		if (Shown)
			HideView(FinishClose);
		else
			FinishClose();
	}

	/// <summary>
	/// Marks the screen closing; from here its layer no longer calls it.
	/// </summary>
	internal void BeginClose()
	{
		closing = true;
		if (RootLayer != null)
		{
			RootLayer.OnShown -= OnLayerShown;
			RootLayer.OnHidden -= OnLayerHidden;
		}
	}

	/// <summary>
	/// Hidden while a screen opened over it is up; Uncover shows it again, and it hears OnShown
	/// as after any show.
	/// </summary>
	public void Cover()
	{
		if (closing || !Shown)
			return;
		Shown = false;
		OnHide();
		events.OnHidden.Fire();
		OnHidden.FireEvent();
		gameObject.SetActive(false);
	}

	public void Uncover()
	{
		if (!closing && !Shown)
			ShowScreen();
	}

	/// <summary>
	/// Closes at once, without the hide animation.
	/// </summary>
	public void CloseScreenImmediate()
	{
		if (closing && closed)
			return;
		closing = true;
		FinishClose();
	}

	internal void FinishClose()
	{
		if (closed)
			return;
		closed = true;
		bool wasShown = Shown;
		Shown = false;
		if (wasShown)
		{
			OnHide();
			events.OnHidden.Fire();
			OnHidden.FireEvent();
		}
		OnClose();
		gameObject.SetActive(false);
		Destroy(gameObject);
		uiManager.ReportOnScreenClosed(this);
		events.OnClosed.Fire();
		OnClosed.FireEvent();
	}

	public override void CloseAny(Action onClosed)
	{
		CloseScreen(onClosed);
	}
}
