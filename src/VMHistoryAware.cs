using System;
using System.Linq;

/// <summary>
/// A view model that records itself in the window history when its layer is shown, so a later
/// screen can go back to it. The device's back key reaches it as the protected
/// OnHardwareBackPressed, which does what the back button does unless overridden.
/// </summary>
public abstract class VMHistoryAware : DeprecatedViewModelAbstract
{
	/// <summary>
	/// The screens' access to the shared window history.
	/// </summary>
	public sealed class History
	{
		/// <summary>
		/// A screen of the history, read as its type or, as the older screens keep it, as the
		/// name of its prefab.
		/// </summary>
		public struct Entry
		{
			private readonly Type screenType;

			public Entry(Type screenType)
			{
				this.screenType = screenType;
			}

			public static implicit operator Type(Entry entry)
			{
				return entry.screenType;
			}

			public static implicit operator string(Entry entry)
			{
				return entry.screenType != null ? UIManager.GetPrefabName(entry.screenType) : null;
			}
		}

		public void Push(Type screenType)
		{
			global::WindowHistory.Push(screenType);
		}

		/// <summary>
		/// The older screens push their object's name, which is their prefab's.
		/// </summary>
		public void Push(string screenName)
		{
			Push(typeof(BaseScreenController).Assembly.GetTypes().First(t => typeof(BaseScreenController).IsAssignableFrom(t) && UIManager.GetPrefabName(t) == screenName));
		}

		public Entry PopFromHistory(int depth = 1)
		{
			return new Entry(global::WindowHistory.PopFromHistory(depth));
		}

		public Entry Pop()
		{
			return new Entry(global::WindowHistory.Pop());
		}

		public bool PeekEquals(Type screenType)
		{
			return global::WindowHistory.PeekEquals(screenType);
		}

		/// <summary>
		/// As the older screens ask it, by the prefab name of the screen on top.
		/// </summary>
		public bool PeekEquals(string screenName)
		{
			return global::WindowHistory.Count > 0 && (string)new Entry(global::WindowHistory.Peek()) == screenName;
		}
	}

	protected static readonly History history = new History();

	protected History WindowHistory
	{
		get { return history; }
	}

	protected new virtual void OnHardwareBackPressed()
	{
		OnHardwareBackEvent();
	}

	#region The older screens' hooks

	/// <summary>
	/// Context init, start, init and after-start run in that order when the screen starts.
	/// </summary>
	protected virtual void OnContextInitEvent() {}
	protected virtual void OnStartEvent() {}
	protected virtual void OnInitEvent() {}
	protected virtual void OnAfterStart() {}
	protected virtual void OnCloseEvent() {}
	protected virtual void OnClosedEvent() {}

	/// <summary>
	/// Back closes the screen and goes to the one under it in the window history (past this
	/// screen's own entry), or to the garage when the history holds none.
	/// </summary>
	protected virtual void OnBackEvent()
	{
		if (global::WindowHistory.Count > 0 && global::WindowHistory.PeekEquals(GetType()))
			global::WindowHistory.Pop();
		Type previous = global::WindowHistory.Pop() ?? typeof(VMGarageMain);
		CloseScreen(() => uiManager.OpenViewOrScreen(previous));
	}

	protected virtual void OnCarsFilterEvent() {}
	protected virtual void OnTeamChatEvent() {}
	protected virtual void OnMarketEvent() {}
	protected virtual void OnGarageEvent() {}

	/// <summary>
	/// The device's back key does what the screen's back button does unless overridden.
	/// </summary>
	protected virtual void OnHardwareBackEvent()
	{
		OnBackPressed();
	}

	protected override void OnStart()
	{
		OnContextInitEvent();
		OnStartEvent();
		OnInitEvent();
		OnAfterStart();
	}

	protected override void OnClose()
	{
		OnCloseEvent();
	}

	internal override void OnScreenAwake()
	{
		base.OnScreenAwake();
		Events.OnClosed.Add(OnClosedEvent);
	}

	public override void OnBackPressed()
	{
		if (!PreconfiguredButtonsLocked) OnBackEvent();
	}

	/// <summary>
	/// While set, the screen's preconfigured buttons (back and the top bar's) drop their presses,
	/// as while a request the screen waits on is under way.
	/// </summary>
	protected bool PreconfiguredButtonsLocked { get; set; }

	private bool ButtonsLocked
	{
		get { return InputLocked || PreconfiguredButtonsLocked; }
	}

	/// <summary>
	/// The top bar's buttons; a press is dropped while input or the buttons are locked.
	/// </summary>
	public void OnCarsFilterPressed()
	{
		if (!ButtonsLocked) OnCarsFilterEvent();
	}

	public void OnTeamChatPressed()
	{
		if (!ButtonsLocked) OnTeamChatEvent();
	}

	public void OnMarketPressed()
	{
		if (!ButtonsLocked) OnMarketEvent();
	}

	public void OnGaragePressed()
	{
		if (!ButtonsLocked) OnGarageEvent();
	}

	protected Type PopFromHistory(int depth = 1)
	{
		return WindowHistory.PopFromHistory(depth);
	}

	/// <summary>
	/// Opens the top bar on the current car and returns its shared context.
	/// </summary>
	protected NDataTopCarInfo InitSimpleTopInfoContext()
	{
		VMTopCarInfo.Open();
		var dataContext = N2ORootContext.GetContext<NDataTopCarInfo>();
		if (dataContext != null && Settings != null && Settings.Profile != null)
			dataContext.SetCar(Settings.Profile.PlayerCars.CurrentCar);
		return dataContext;
	}

	#endregion

	internal sealed override void HardwareBackPressed()
	{
		OnHardwareBackPressed();
	}
}
