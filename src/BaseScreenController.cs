using System;
using UnityEngine;

/// <summary>
/// What every screen has, whichever framework it was written for: the UI manager, the root layer
/// it lives in, and the switch that blocks UI events while a screen animates.
/// </summary>
public abstract class BaseScreenController : ScreenControllerAbstract
{
	/// <summary>
	/// Cleared while a non-ticker screen animates in or out; buttons ignore presses meanwhile.
	/// </summary>
	public static bool UIEventsEnabled = true;

	[Inject]
	protected UIManager uiManager;

	public abstract UIManager.RootLayer Layer { get; }

	/// <summary>
	/// The visibility of the layer this screen lives in; null when the UI root has no such layer.
	/// </summary>
	public RootLayerVisibility RootLayer
	{
		get { return UIRootManager.GetLayerVisibility(Layer); }
	}

	/// <summary>
	/// Fields marked [Inject] are filled before any subclass's Awake work.
	/// </summary>
	protected virtual void Awake()
	{
		DependencyInjector.Inject(this);
	}

	/// <summary>
	/// Closes the screen the way its own framework does; onClosed runs once it is gone.
	/// </summary>
	public abstract void CloseAny(Action onClosed);

	/// <summary>
	/// True from the moment the screen starts closing.
	/// </summary>
	public abstract bool Closing { get; }

	public abstract bool IsShown { get; }

	/// <summary>
	/// Control messages (pause, profile, back from a gamepad or the top bar) reach a screen only
	/// while it is shown and not closing.
	/// </summary>
	public bool ControlMessageReceiverActive
	{
		get { return IsShown && !Closing; }
	}
}
