using System;
using System.Collections.Generic;
using System.Linq;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// Opens, finds and closes the screens, both the view models of UIRootManager and the screen
/// controllers, in the root layers that UIRootManager keeps under the UI camera; it also loads
/// scenes behind a loading screen and holds the alerts and the input locks. The one instance is
/// resolved by the dependency injector.
/// </summary>
public class UIManager : UIRootManager
{
	/// <summary>
	/// Blocks UI input until Unlock; input is free when no lock is held.
	/// </summary>
	public class InputLock
	{
		private readonly UIManager owner;

		internal InputLock(UIManager owner)
		{
			this.owner = owner;
		}

		public void Unlock()
		{
			owner.locks.Remove(this);
		}
	}

	/// <summary>
	/// The message, error and question popups. OnClosed runs when the alert shown closes.
	/// </summary>
	public class Alerts
	{
		private readonly UIManager owner;

		public event Action OnClosed;

		internal Alerts(UIManager owner)
		{
			this.owner = owner;
		}

		public global::Alert Message(string messageLocKey, string buttonLocKey = "buttonLabelOk", bool closeLoading = false)
		{
			if (closeLoading)
				owner.Loading.Hide();
			return Show(global::Alert.Kind.Message, messageLocKey, buttonLocKey, null, null, null);
		}

		public global::Alert Error(string messageLocKey, string buttonLocKey = "buttonLabelOk")
		{
			owner.Loading.Hide();
			return Show(global::Alert.Kind.Error, messageLocKey, buttonLocKey, null, null, null);
		}

		public global::Alert Confirm(string messageLocKey, string positiveLocKey, Action onPositive, string negativeLocKey, Action onNegative = null)
		{
			return Show(global::Alert.Kind.Confirm, messageLocKey, positiveLocKey, onPositive, negativeLocKey, onNegative);
		}

		private global::Alert Show(global::Alert.Kind kind, string message, string positive, Action onPositive, string negative, Action onNegative)
		{
			global::Alert alert = owner.Create<global::Alert>(GetPrefabName(typeof(global::Alert)));
			alert.Init(kind, message, positive, onPositive, negative, onNegative);
			alert.OnClosed += delegate { OnClosed.FireEvent(); OnClosed = null; };
			return alert;
		}
	}

	/// <summary>
	/// The loading screen: one at a time, in the loading layer.
	/// </summary>
	public class LoadingScreens
	{
		public const string DefaultPrefab = "Loading-Default";
		public const string TipsPrefab = "Loading-Tips";
		public const string CarsPrefab = "Loading-Cars";

		private readonly UIManager owner;
		private ScreenController current;

		public event Action OnEachHide;

		internal LoadingScreens(UIManager owner)
		{
			this.owner = owner;
		}

		public bool Shown
		{
			get { return current != null && !current.Closing; }
		}

		public void ShowDefault(Action onShown = null)
		{
			ShowCustom<LoadingScreenBaseController>(DefaultPrefab, onShown);
		}

		public void ShowLoadingTips(Action onShown = null)
		{
			ShowCustom<LoadingScreenBaseController>(TipsPrefab, onShown);
		}

		/// <summary>
		/// Opens the named loading screen; when one is already up, onShown runs once it is shown
		/// and the one there is returned if it is of the type.
		/// </summary>
		public T ShowCustom<T>(string prefab, Action onShown = null) where T : ScreenController
		{
			if (Shown)
			{
				if (current.Shown)
					onShown.FireEvent();
				else
					current.Events.OnShown.Add(onShown);
				return current as T;
			}
			T screen = owner.Create<T>(prefab);
			current = screen;
			screen.Events.OnShown.Add(onShown);
			return screen;
		}

		/// <summary>
		/// Closes the loading screen; onHidden runs once it is gone, or at once when none is up.
		/// </summary>
		public void Hide(Action onHidden = null)
		{
			if (!Shown)
			{
				onHidden.FireEvent();
				return;
			}
			ScreenController closing = current;
			current = null;
			closing.CloseScreen(delegate
			{
				OnEachHide.FireEvent();
				onHidden.FireEvent();
			});
		}
	}

	public event Action<GameObject> OnViewCreated;
	public event Action<ScreenController> OnScreenClosed;

	/// <summary>
	/// Runs for the next created view only.
	/// </summary>
	public event Action<GameObject> OnViewCreatedOnce
	{
		add
		{
			Action<GameObject> handler = null;
			handler = delegate(GameObject go)
			{
				OnViewCreated -= handler;
				value(go);
			};
			OnViewCreated += handler;
		}
		remove { }
	}

	private readonly List<InputLock> locks = new List<InputLock>();
	private readonly List<BaseScreenController> screens = new List<BaseScreenController>();
	private readonly Alerts alert;
	private readonly LoadingScreens loading;
	private Action<BaseScreenController> onFirstScreen;
	private BaseScreenController topmost;
	private int topmostFrame = -1;

	public UIManager()
	{
		alert = new Alerts(this);
		loading = new LoadingScreens(this);
	}

	public new Alerts Alert
	{
		get { return alert; }
	}

	public LoadingScreens Loading
	{
		get { return loading; }
	}

	private Ticker ticker;
	private TopPanel topPanel;

	/// <summary>
	/// The banner of the tickers layer, made the first time it is asked for and hidden until it
	/// shows a message.
	/// </summary>
	public Ticker Ticker
	{
		get
		{
			if (ticker == null)
			{
				ticker = CreateInLayer<Ticker>("Ticker", RootLayer.Tickers);
				if (ticker != null)
					ticker.gameObject.SetActive(false);
			}
			return ticker;
		}
	}

	/// <summary>
	/// The bar over the main screens, made the first time it is asked for.
	/// </summary>
	public TopPanel TopPanel
	{
		get
		{
			if (topPanel == null)
				topPanel = CreateInLayer<TopPanel>("TopPanel", RootLayer.OverMain);
			return topPanel;
		}
	}

	public new Camera Camera
	{
		get { return UIRootManager.Camera; }
	}

	public InputLock LockInput()
	{
		var inputLock = new InputLock(this);
		locks.Add(inputLock);
		return inputLock;
	}

	/// <summary>
	/// False while a lock is held or a screen animates.
	/// </summary>
	public bool IsInputEnabled
	{
		get { return locks.Count == 0 && BaseScreenController.UIEventsEnabled; }
	}

	/// <summary>
	/// The last opened screen controller of the main layer that is still open.
	/// </summary>
	public ScreenController ActiveScreen
	{
		get
		{
			return OpenScreens().OfType<ScreenController>().LastOrDefault(s => s.Layer == RootLayer.Main);
		}
	}

	/// <summary>
	/// Whether a screen that takes input is shown over the screen: one of a higher layer, or of its
	/// layer and opened after it (the top bar, the tickers and a screen's parts, view models whose
	/// back does nothing, take none). The topmost is found once a frame, so the one a back closes
	/// leaves the screen under it to the next back.
	/// </summary>
	public bool ShownOver(BaseScreenController screen)
	{
		if (topmostFrame != Time.frameCount)
		{
			topmostFrame = Time.frameCount;
			topmost = OpenScreens().Where(s => s.IsShown && s.Layer != RootLayer.Tickers && !(s is VMTopCarInfo)
				&& s.GetType().GetMethod("OnBackPressed").DeclaringType != typeof(DeprecatedViewModelAbstract)).OrderBy(s => s.Layer).LastOrDefault();
		}
		return topmost != screen;
	}

	/// <summary>
	/// The prefab a screen type is made from: "View-" and the name without its two-letter prefix
	/// for view models, the type name for the others.
	/// </summary>
	public static string GetPrefabName(Type type)
	{
		if (type.Name.StartsWith("VM"))
			return "View-" + type.Name.Substring(2);
		return type.Name;
	}

	#region Screens

	private IEnumerable<BaseScreenController> OpenScreens()
	{
		screens.RemoveAll(s => s == null);
		return screens.Where(s => !s.Closing).ToArray();
	}

	internal void ReportOnScreenCreated(BaseScreenController screen)
	{
		if (!screens.Contains(screen))
			screens.Add(screen);
		OnViewCreated.FireEvent(screen.gameObject);
		// The loading view a scene load shows first is not the scene's first screen.
		if (onFirstScreen != null && !(screen is LoadingScreenBaseController))
		{
			Action<BaseScreenController> callback = onFirstScreen;
			onFirstScreen = null;
			callback(screen);
		}
	}

	internal void ReportOnScreenClosed(ScreenController screen)
	{
		screens.Remove(screen);
		OnScreenClosed.FireEvent(screen);
	}

	public void ReportOnViewCreated(ViewModelAbstract viewModel)
	{
		ReportOnScreenCreated(viewModel);
	}

	public void ReportOnViewClosed(ViewModelAbstract viewModel)
	{
		screens.Remove(viewModel);
	}

	/// <summary>
	/// Opens the screen of the type, or returns it when it is open already.
	/// </summary>
	public T Open<T>() where T : BaseScreenController
	{
		T screen = GetScreen<T>();
		return screen != null ? screen : Create<T>(GetPrefabName(typeof(T)));
	}

	/// <summary>
	/// As Open, and onShown runs once the screen is shown.
	/// </summary>
	public T Open<T>(Action onShown) where T : BaseScreenController
	{
		return WhenShown(Open<T>(), onShown);
	}

	/// <summary>
	/// Opens the screen of the runtime type screenType, seen as its base T; onShown runs once it
	/// is shown.
	/// </summary>
	public T Open<T>(Type screenType, Action onShown) where T : BaseScreenController
	{
		return WhenShown((T)OpenViewOrScreen(screenType), onShown);
	}

	private static T WhenShown<T>(T screen, Action onShown) where T : BaseScreenController
	{
		var controller = screen as ScreenController;
		var older = screen as DeprecatedScreenController;
		if (screen.IsShown)
			onShown.FireEvent();
		else if (controller != null)
			controller.Events.OnShown.Add(onShown);
		else if (older != null && older.View != null && onShown != null)
			older.View.OnShownCallback += vm => onShown();
		return screen;
	}

	/// <summary>
	/// As Open with onShown; with addToHistory the screen is also recorded in the window history,
	/// so a later screen's back returns to it.
	/// </summary>
	public T Open<T>(Action onShown, bool addToHistory) where T : BaseScreenController
	{
		if (addToHistory)
			WindowHistory.Push(typeof(T));
		return Open<T>(onShown);
	}

	public T OpenViewModel<T>() where T : BaseScreenController
	{
		return Open<T>();
	}

	/// <summary>
	/// A new instance of the screen, even when one is open.
	/// </summary>
	public T InstantiateScreen<T>() where T : BaseScreenController
	{
		return Create<T>(GetPrefabName(typeof(T)));
	}

	/// <summary>
	/// Opens a screen made earlier with InstantiateScreen and put aside (deactivated) by its
	/// caller.
	/// </summary>
	public BaseScreenController Open(BaseScreenController screen)
	{
		screen.gameObject.SetActive(true);
		return screen;
	}

	/// <summary>
	/// Removes a screen at once, without closing animations.
	/// </summary>
	public void DisposeScreen(BaseScreenController screen)
	{
		if (screen == null)
			return;
		screens.Remove(screen);
		UnityEngine.Object.Destroy(screen.gameObject);
	}

	/// <summary>
	/// Opens a screen by its prefab name, as the window history keeps it.
	/// </summary>
	public BaseScreenController OpenViewOrScreen(string prefab)
	{
		BaseScreenController open = OpenScreens().FirstOrDefault(s => s.name == prefab);
		return open != null ? open : Create<BaseScreenController>(prefab);
	}

	/// <summary>
	/// Opens the screen of the runtime type screenType (a sub-view chosen by state).
	/// </summary>
	public ScreenController Open(Type screenType)
	{
		return OpenViewOrScreen(screenType) as ScreenController;
	}

	public BaseScreenController OpenViewOrScreen(Type screenType)
	{
		BaseScreenController open = OpenScreens().FirstOrDefault(s => s.GetType() == screenType);
		return open != null ? open : Create<BaseScreenController>(GetPrefabName(screenType));
	}

	/// <summary>
	/// Opens the first screen of a scene; a callback left by LoadScene receives it.
	/// </summary>
	internal void OpenFirstScreen(string prefab)
	{
		Create<BaseScreenController>(prefab);
	}

	internal T Create<T>(string prefab) where T : Component
	{
		GameObject viewPrefab = DependencyInjector.Resolve<UIAssetManager>().GetPrefab(prefab);
		if (viewPrefab == null)
			throw new Exception("Screen [" + prefab + "] can not be found");
		BaseScreenController prefabScreen = viewPrefab.GetComponent<BaseScreenController>();
		UIView prefabView = viewPrefab.GetComponent<UIView>();
		RootLayer layer = prefabView != null ? prefabView.Layer : prefabScreen != null ? prefabScreen.Layer : RootLayer.Main;
		Transform layerTransform = GetLayer(layer);
		GameObject obj = viewPrefab.Instantiate(layerTransform);
		obj.SetActive(true);
		T component = obj.GetComponent<T>();
		if (component == null)
			throw new Exception("Screen [" + prefab + "] has no " + typeof(T).Name);
		return component;
	}

	private T CreateInLayer<T>(string prefab, RootLayer layer) where T : Component
	{
		GameObject viewPrefab = DependencyInjector.Resolve<UIAssetManager>().GetPrefab(prefab);
		if (viewPrefab == null)
			return null;
		GameObject obj = viewPrefab.Instantiate(GetLayer(layer));
		T component = obj.GetComponent<T>();
		return component != null ? component : obj.AddComponent<T>();
	}

	public T GetScreen<T>() where T : BaseScreenController
	{
		return OpenScreens().OfType<T>().LastOrDefault();
	}

	public T GetViewModel<T>() where T : BaseScreenController
	{
		return GetScreen<T>();
	}

	public T GetScreenController<T>() where T : BaseScreenController
	{
		return GetScreen<T>();
	}

	public bool IsViewExists<T>() where T : BaseScreenController
	{
		return GetScreen<T>() != null;
	}

	public bool DoesScreenExist<T>() where T : BaseScreenController
	{
		return GetScreen<T>() != null;
	}

	public bool IsViewShown<T>() where T : BaseScreenController
	{
		T screen = GetScreen<T>();
		return screen != null && screen.IsShown;
	}

	/// <summary>
	/// Closes the screen when it is open; onClosed runs after it is gone, or at once.
	/// </summary>
	public void TryCloseScreen<T>(Action onClosed = null) where T : BaseScreenController
	{
		T screen = GetScreen<T>();
		if (screen != null)
			screen.CloseAny(onClosed);
		else
			onClosed.FireEvent();
	}

	/// <summary>
	/// Closes every open screen and the loading screen, except the ones given.
	/// </summary>
	public void CloseAllViewsAndScreens(params BaseScreenController[] except)
	{
		foreach (BaseScreenController screen in OpenScreens())
		{
			if (!except.Contains(screen) && screen.Layer != RootLayer.LoadingScreens)
				screen.CloseAny(null);
		}
		Loading.Hide();
	}

	#endregion

	#region Loading

	public void OpenLoadingCars(Action onShown = null)
	{
		Loading.ShowCustom<LoadingScreenBaseController>(LoadingScreens.CarsPrefab, onShown);
	}

	public void CloseLoading(Action onClosed = null)
	{
		CloseLoadingView();
		Loading.Hide(onClosed);
	}

	public void HideLoading(Action onHidden, bool immediately)
	{
		Loading.Hide(onHidden);
	}

	/// <summary>
	/// Closes the start loading view, the logo shown while the game starts.
	/// </summary>
	public void HideNNLoadingLogo()
	{
		CloseLoadingView();
	}

	public bool IsLoadingShown()
	{
		return Loading.Shown || IsLoadingViewVisible();
	}

	#endregion

	#region Popups

	public new void Confirm(string messageLocKey, string positiveLocKey, Action onPositive, string negativeLocKey, Action onNegative = null)
	{
		Alert.Confirm(messageLocKey, positiveLocKey, onPositive, negativeLocKey, onNegative);
	}

	public new void ConfirmExit()
	{
		Alert.Confirm("labelConfirmExit", "labelExit", Application.Quit, "cancel");
	}

	#endregion

	#region Scenes

	/// <summary>
	/// Clears the UI camera to a solid colour while a full-screen screen covers the scene, and
	/// lets the scene show through otherwise.
	/// </summary>
	public void SetUICameraClearFlags(bool clear)
	{
		Camera.clearFlags = clear ? CameraClearFlags.SolidColor : CameraClearFlags.Depth;
	}

	/// <summary>
	/// Closes the screens and loads the scene, behind the cars loading screen unless told not to;
	/// the scene's initializer opens its first screen.
	/// </summary>
	public void LoadScene(string sceneName, bool showLoading = true)
	{
		if (showLoading)
			OpenLoadingCars(() => RunSceneLoad(sceneName));
		else
			RunSceneLoad(sceneName);
	}

	public void LoadScene(SceneName sceneName)
	{
		LoadScene(sceneName.ToString());
	}

	/// <summary>
	/// Loads the scene with T as its first screen; onShown runs once T is shown.
	/// </summary>
	public void LoadScene<T>(string sceneName, bool showLoading = true, Action onShown = null) where T : BaseScreenController
	{
		SceneInitializer.OverrideScreenPrefab = GetPrefabName(typeof(T));
		if (onShown != null)
			onFirstScreen = screen =>
			{
				var controller = screen as ScreenController;
				if (controller != null)
					controller.Events.OnShown.Add(onShown);
			};
		LoadScene(sceneName, showLoading);
	}

	/// <summary>
	/// Loads the scene with T as its first screen; onOpened receives T as soon as it is created.
	/// </summary>
	public void LoadScene<T>(SceneName sceneName, Action<T> onOpened = null) where T : BaseScreenController
	{
		SceneInitializer.OverrideScreenPrefab = GetPrefabName(typeof(T));
		if (onOpened != null)
			onFirstScreen = screen => onOpened(screen as T);
		LoadScene(sceneName.ToString());
	}

	/// <summary>
	/// Loads the race scene of the track, where a race of type T runs.
	/// </summary>
	public void LoadRace<T>(RaceTrack track)
	{
		RaceType = typeof(T);
		LoadScene(SceneExtensions.GetRaceSceneName(track));
	}

	/// <summary>
	/// A race with no event behind it (the tuning test runs), on the first track.
	/// </summary>
	public void LoadRace<T>()
	{
		LoadRace<T>(default(RaceTrack));
	}

	/// <summary>
	/// The race the last LoadRace asked for; the race scene starts it.
	/// </summary>
	public Type RaceType { get; private set; }

	public void LoadRaceTutorial()
	{
		LoadScene("RaceTutorial");
	}

	private void RunSceneLoad(string sceneName)
	{
		// An alert stays up over the new scene until it is answered (an error that sends the player
		// elsewhere is still read there).
		foreach (BaseScreenController screen in OpenScreens())
		{
			if (screen.Layer != RootLayer.LoadingScreens && !(screen is global::Alert))
				DisposeScreen(screen);
		}
		LoadSceneSilent(sceneName);
	}

	#endregion
}
