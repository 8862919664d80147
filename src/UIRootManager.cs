/*
 * Keeps one persistent NGUI root, loaded from the UIRoot resource, with a child transform for each
 * RootLayer. It opens, finds, counts and closes screen prefabs under those layers by name. Views
 * are found by walking each layer's direct children, and each new instance gets panel depths
 * stacked above the views already in its layer. Loading screens, alert and confirm popups, and
 * scene loads are all built on OpenView and CloseView. The root is built lazily by the Camera,
 * RootPanel and RootTransform getters, and GetLayer caches each layer's transform and panel on
 * first use. The second class exposes customization actions to data-bound UI and groups decal
 * actions so their icons can be set per decal asset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using EVTELIX.Network.Thrift.Model;
using EZData;

/// <summary>
/// Ui manager.
/// </summary>
public partial class UIRootManager
{	
	/// <summary>
	/// Each value is matched to a camera child named "Layer-" plus the member name, for example
	/// "Layer-Popups". Enum.GetValues walks the members in value order, so lookups over all layers
	/// search Map first.
	/// </summary>
	public enum RootLayer {
		Map					= 0,
		Main 				= 1,
		OverMain 			= 2,
		Popups		 		= 3,
		LoadingScreens 		= 4,
		MapPopups			= 5,
		Previews			= 6,
		Tickers				= 7,
		BuyCurrency			= 8
	}
	
	public delegate void ViewInstantiatedCallback(GameObject screen);
	public delegate void ViewModelCallback(ViewModelAbstract viewModel);
	
	/// <summary>
	/// Raised by CreateView with each newly instantiated view object, after its depths are set and
	/// its layer is sorted.
	/// </summary>
	public static event ViewInstantiatedCallback OnViewInstantiated;
	public static event ViewInstantiatedCallback OnViewInstantiatedOnce
	{
		add
		{
			// The handler is copied into a local, and the wrapper is declared before it is
			// assigned, so the lambda can refer to itself and unsubscribe after its first call.
			ViewInstantiatedCallback callback = value;
			ViewInstantiatedCallback handle = null;
			handle = delegate(GameObject screen)
			{
				callback(screen);
				
				OnViewInstantiated -= handle;
			};
			OnViewInstantiated += handle;
		}
		remove
		{
			OnViewInstantiated -= value;
		}
	}
	
	public static bool IsAnyViewInTransition
	{
		get
		{
			// Tickers is skipped, so a ticker still animating never counts as a view in
			// transition. Only direct children of each layer are checked.
			Array layers = Enum.GetValues(typeof(RootLayer));
			
			foreach (RootLayer layer in layers)
			{
				if (layer == RootLayer.Tickers)
					 continue;
				
				Transform layerTransform = GetLayer(layer);
				
				foreach (Transform child in layerTransform)
				{
					ScreenControllerAbstract view = child.GetComponent<ScreenControllerAbstract>();
					if (view != null && view.InTransition)
						return true;
				}
			}
			return false;
		}
	}
	
	public static void ClearEventHandlers()
	{
		// This also drops any OnViewInstantiatedOnce wrappers, because they are stored on the same
		// event.
		OnViewInstantiated = null;
	}
	
	// CurrentView
	public static VMLoadingScreenAbstract LoadingScreen { get; private set; }
	
	#region Loading screens

	public static void CloseLoadingView (ViewModelCallback onLoadingHidden = null)
	{
		// When no loading screen is tracked, the callback still runs at once with null, so callers
		// can go on either way. The reference is cleared right away, before the view has finished
		// hiding.
		if (LoadingScreen != null)
			CloseView(LoadingScreen.name, onLoadingHidden);
		else if (onLoadingHidden != null)
			onLoadingHidden(null);
		
		LoadingScreen = null;
	}
	
	public static void OpenStartLoadingView (ViewModelCallback onLoadingShown = null)
	{
		UIRootManager.OpenLoadingView("View-LoadingScreenStart", onLoadingShown);
	}
	
	public static void OpenCarsLoadingView (ViewModelCallback onLoadingShown = null)
	{
		UIRootManager.OpenLoadingView("View-LoadingScreenCars", onLoadingShown);
	}
	
	public static void OpenRaceLoadingView (ViewModelCallback onLoadingShown = null)
	{
		UIRootManager.OpenLoadingView("View-LoadingScreenRace", onLoadingShown);
	}
	
	private static void OpenLoadingView (string loadingName, ViewModelCallback onLoadingShown = null)
	{
		// Only one loading screen is tracked at a time. If one is already open, the callback gets
		// that one, even if a different loadingName was asked for.
		if (LoadingScreen == null)
		{
			UIView view = UIRootManager.OpenView(loadingName, null, onLoadingShown, null);
			LoadingScreen = view.GetComponent<VMLoadingScreenAbstract>();
		}
		else if (onLoadingShown != null)
		{
			onLoadingShown(LoadingScreen);
		}
	}
	
	public static bool IsLoadingViewVisible()
	{
		return LoadingScreen != null;
	}
	
	#endregion
	
	// FastAlerts
	public static void Alert (string messageLocKey, string buttonLabelLocKey = null, Action onButtonPressedCallback = null, Action onAlertViewShown = null)
	{
		// Any loading screen is closed before the popup is opened.
		CloseLoadingView();
		
		VMSimpleMessagePopup popup = OpenView<VMSimpleMessagePopup>(null, delegate(ViewModelAbstract vm) {
			onAlertViewShown.FireEvent();
		});
		
		// A null or empty label key falls back to "buttonLabelOk".
		if (string.IsNullOrEmpty(buttonLabelLocKey))
			buttonLabelLocKey = "buttonLabelOk";
		
		popup.Init(messageLocKey, buttonLabelLocKey, onButtonPressedCallback);
	}
	
	public static void AlertBig (string titleLocKey, string messageLocKey, string buttonLabelLocKey = null, Action onButtonPressedCallback = null)
	{
		CloseLoadingView();
		
		VMBigMessagePopup popup = OpenView<VMBigMessagePopup>();
		
		if (string.IsNullOrEmpty(buttonLabelLocKey))
			buttonLabelLocKey = "buttonLabelOk";
		
		popup.Init(titleLocKey, messageLocKey, buttonLabelLocKey, onButtonPressedCallback);
	}
	
	public static VMSimpleConfirmPopup Confirm (string messageLocKey, 
	                                            string positiveBtnLocKey, EventDelegate.Callback positiveBtnCallback, 
	                                            string negativeBtnLocKey, EventDelegate.Callback negativeBtnCallback = null)
	{
		// The popup is returned so the caller can keep working with it after Init.
		VMSimpleConfirmPopup confirmPopup = OpenView<VMSimpleConfirmPopup>();
		confirmPopup.Init(messageLocKey, positiveBtnLocKey, positiveBtnCallback, negativeBtnLocKey, negativeBtnCallback);
		return confirmPopup;
	}
	
	public static void ConfirmExit ()
	{
		// No negative callback is passed, so cancel only closes the confirm popup.
		Confirm("labelConfirmExit", "labelExit", delegate {
			Debug.Log("exit");
			Application.Quit();
		}, "cancel");
	}
	
	public static VMConfirmTimePayPopup ConfirmTimePay(string message1LocKey, 
	                                                   int timestamp, string message2LocKey, 
	                                                   string buttonLocKey, Price price, 
	                                                   Action negativeCallback, Action positiveCallback)
	{
		VMConfirmTimePayPopup timepayPopup = OpenView<VMConfirmTimePayPopup>();
		timepayPopup.Init(message1LocKey, timestamp, message2LocKey, buttonLocKey, price, negativeCallback, positiveCallback);
		return timepayPopup;
	}
	
	private static ApplicationEventDispatcher _applicationEventDispatcher;
	private static ApplicationEventDispatcher ApplicationEventDispatcher
	{
		get
		{
			// Resolved on first use and then cached. A null result is resolved again on the next
			// access.
			if (_applicationEventDispatcher == null)
			{
				_applicationEventDispatcher = DependencyInjector.Resolve<ApplicationEventDispatcher>();
			}
			return _applicationEventDispatcher; 
		}
	}
	
	private static UIAssetManager _uiAssetManager;
	private static UIAssetManager UIAssetManager
	{
		get
		{
			if (_uiAssetManager == null)
			{
				_uiAssetManager = DependencyInjector.Resolve<UIAssetManager>();
			}
			return _uiAssetManager; 
		}
	}
	
	public static UIView OpenView (string viewName, ViewModelCallback onInited = null, ViewModelCallback onShown = null, ViewModelCallback onHidden = null)
	{
		return OpenViewEx(viewName, null, onInited, onShown, onHidden);
	}
	
	public static UIView OpenViewEx (string viewName, RootLayer? overrideLayer, ViewModelCallback onInited = null, ViewModelCallback onShown = null, ViewModelCallback onHidden = null)
	{
		// An existing view is reused unless it is hiding. In that case a second instance is
		// created alongside it.
		UIView view = GetView(viewName);
		if (view == null || view.Hiding)
		{
			view = CreateView(viewName, overrideLayer);
			if (view == null)
				throw new System.Exception("View [" + viewName + "] can not be found or created");
		}
		
		// Callbacks are added, never replaced, so each open of an existing view stacks more
		// handlers onto it.
		if (onInited != null)
			view.OnInitedCallback += onInited;
		if (onShown != null)
			view.OnShownCallback += onShown;
		if (onHidden != null)
			view.OnHiddenCallback += onHidden;
		
		return view;
	}
	
	public static T OpenView<T> (ViewModelCallback onInited = null, ViewModelCallback onShown = null, ViewModelCallback onHidden = null) where T : BaseScreenController
	{
		// View models moved onto ScreenController open through the UI manager.
		if (!typeof(ViewModelAbstract).IsAssignableFrom(typeof(T)))
			return DependencyInjector.Resolve<UIManager>().Open<T>();
		return OpenView(GetViewModelPrefab<T>(), onInited, onShown, onHidden).GetComponent<T>();
	}
	
	public static string GetViewModelPrefab<T>() where T : BaseScreenController
	{
		// The first two characters of the type name are dropped. For example, VMSimpleMessagePopup
		// becomes "View-SimpleMessagePopup".
		return "View-" + typeof(T).Name.Substring(2);
	}

	#region Close views
	
	public static void CloseView<T>(ViewModelCallback onHidden = null) where T : ViewModelAbstract
	{
		CloseView(GetViewModelPrefab<T>(), onHidden);
	}
	
	public static void CloseView(string viewName, ViewModelCallback onHidden = null)
	{
		UIView view = GetView(viewName);
		// When no view has that name, onHidden runs at once with null, just as CloseLoadingView
		// does.
		if (view != null)
			view.Close(onHidden);
		else if (onHidden != null)
			onHidden(null);
	}
	
	public static void CloseAllViews(RootLayer? layer = null)
	{
		if (!layer.HasValue)
		{
			// With no layer given, the loading screen is closed first and then every child of
			// every layer is closed.
			CloseLoadingView();
			Array layers = Enum.GetValues(typeof(RootLayer));
			
			foreach (RootLayer curLayer in layers)
			{
				Transform layerTransform = GetLayer(curLayer);
				
				if (layerTransform == null)
					continue;
				
				foreach (Transform child in layerTransform)
					CloseLayerView(child);
			}
		}
		else
		{
			// close loading view only if it belongs to the layer being closed
			if ( LoadingScreen != null && LoadingScreen.View.Layer == layer.Value )
				CloseLoadingView();
			
			Transform layerTransform = GetLayer(layer.Value);
			
			if (layerTransform != null)
			{
				foreach (Transform child in layerTransform)
					CloseLayerView(child);
			}
		}
		
		// The root context and ViewCount are reset after either branch, even when only one layer
		// was closed.
		N2ORootContext.FirstInstance.SetContext(null);
		
		ViewCount = 0;
	}
	
	/// <summary>
	/// Closes the view of a layer's child, of either kind (the older screens' DeprecatedUIView).
	/// </summary>
	private static void CloseLayerView(Transform child)
	{
		// A child can carry both components, and each one found is closed.
		UIView view = child.GetComponent<UIView>();
		if (view != null)
			view.Close();
		DeprecatedUIView deprecatedView = child.GetComponent<DeprecatedUIView>();
		if (deprecatedView != null)
			deprecatedView.Close();
	}
	
	public static void CloseAllViewsExcept(params UIView[] except)
	{
		Array layers = Enum.GetValues(typeof(RootLayer));
		
		foreach (RootLayer layer in layers)
		{
			Transform layerTransform = GetLayer(layer);
			
			if (layerTransform == null)
				continue;
			
			foreach (Transform child in layerTransform)
			{
				// Only UIView children are closed. DeprecatedUIView screens are left open, unlike
				// in CloseAllViews.
				UIView view = child.GetComponent<UIView>();
				if (view != null && !(except.Contains(view)))
					view.Close();
			}
		}
	}
	
	#endregion
	#region Scene transition
	
	public static void LoadScene<T>(string sceneName) where T : ViewModelAbstract
	{
		LoadScene(sceneName, GetViewModelPrefab<T>());
	}
	
	public static void LoadScene(string sceneName, string firstScreen)
	{
		// The first-screen prefab name is stored for SceneInitializer before the load starts.
		SceneInitializer.OverrideScreenPrefab = firstScreen;
		LoadScene(sceneName);
	}
	
	public static void LoadScene(string sceneName)
	{
		var layer = RootLayer.Previews;
		// Views in the Previews layer are destroyed at once. The scene loads only after the cars
		// loading screen reports it is shown, or straight away if a loading screen is already up.
		DestroyAllViewsOnlyForTests(layer);
		if (LoadingScreen == null)
		{
			OpenCarsLoadingView(delegate(ViewModelAbstract viewModel) {
				RunLoadScene(sceneName);
			});
		}
		else
		{
			RunLoadScene(sceneName);
		}
	}
	
	public static void LoadSceneSilent(string sceneName)
	{
		RunLoadScene(sceneName);
	}
	
	private static void RunLoadScene(string name)
	{
		// The root survives scene loads through DontDestroyOnLoad, so its camera is changed here.
		// Its AudioListener is removed, and it clears only depth, so it draws over what the loaded
		// scene renders.
		UnityEngine.Object.DestroyImmediate(Camera.gameObject.GetComponent<AudioListener>());
		Camera.clearFlags = UnityEngine.CameraClearFlags.Depth;
		
		Application.LoadLevel(name);
	}
	
	#endregion
	#region System fixing
	
	/// <summary>
	/// Call when issues occurred. For example, when Load images from resources
	/// </summary>
	public static void BringToFront()
	{
		if (_camera == null)
			return;
		// Turning the camera off and on again is the whole action. It does nothing when the root
		// has not been built.
		_camera.enabled = false;
		_camera.enabled = true;
	}
	
	public static bool IsInitialized()
	{
		// All three references must be set. If any one is lost, the next getter call rebuilds the
		// whole root.
		return _camera != null && _rootPanel != null && _rootTransform != null;
	}
	
	#endregion
	#region Roots
	
	private static Camera _camera;
	public static Camera Camera
	{
		get
		{
			// Reading this property can build the root, and with it destroy any other UIRoot in
			// the scene.
			Init();
			return _camera;
		}
	}
	
	private static UIPanel _rootPanel;
	public static UIPanel RootPanel
	{
		get
		{
			Init();
			return _rootPanel;
		}
	}
	
	private static Transform _rootTransform;
	public static Transform RootTransform
	{
		get
		{
			Init();
			return _rootTransform;
		}
	}
	
	#endregion
	public static void DestroyRoot ()
	{
		if ( _rootTransform != null)
			GameObject.Destroy(_rootTransform.gameObject);
	}
	
	private static void Init ()
	{
		if ( !IsInitialized() )
		{
			_rootTransform = ClearRoots();
			// The root prefab must have a direct child named "Camera"; the layer transforms are
			// looked up under it.
			_camera = _rootTransform.FindChild("Camera").GetComponent<Camera>();
			_rootPanel = _rootTransform.GetComponent<UIPanel>();
		}
	}
	
	#region Layers cache
	
	/// <summary>
	/// Maps each layer to its transform and that transform's UIPanel, filled by InitLayer.
	/// </summary>
	private static Dictionary<RootLayer, KeyValuePair<Transform, UIPanel>> layers = new Dictionary<RootLayer, KeyValuePair<Transform, UIPanel>>();
	public static Transform GetLayer (RootLayer layer)
	{
		// The lookup runs again after InitLayer, because InitLayer can return without adding an
		// entry (re-entry or no camera). The result is then null.
		if (!layers.ContainsKey(layer))
		{
			InitLayer(layer);
		}
		
		if (layers.ContainsKey(layer))
		{
			return layers[layer].Key;
		}
		
		return null;
	}
	
	public static UIPanel GetLayerPanel (RootLayer layer)
	{
		if (!layers.ContainsKey(layer))
		{
			InitLayer(layer);
		}
		
		return layers[layer].Value;
	}
	
	public static RootLayerVisibility GetLayerVisibility (RootLayer rootLayer)
	{
		Transform layer = GetLayer(rootLayer);
		if (layer != null)
			return layer.GetComponent<RootLayerVisibility>();
		return null;
	}
	
	public static int ViewsCountInLayer(RootLayer? layer)
	{
		// Only layers already cached are counted. An uncached layer gives 0 and is not
		// initialized.
		if (layer.HasValue && layers.ContainsKey(layer.Value))
		{
			return layers[layer.Value].Key.childCount;
		}
		return 0;
	}
	
	/// <summary>
	/// Layers repeated in the array are counted once per repeat.
	/// </summary>
	public static int ViewsCount(RootLayer[] arrLayers)
	{
		int count = 0;
		foreach (var layer in arrLayers)
		{
			count += ViewsCount(layer);
		}
		return count;
	}
	
	public static int ViewsCount(RootLayer? layer = null)
	{
		// With no layer given, the children of every layer are summed. CreateView uses this total
		// for its limit.
		if (!layer.HasValue)
		{
			int count = 0;
			Array layers = Enum.GetValues(typeof(RootLayer));
			
			foreach (RootLayer curLayer in layers)
			{
				Transform layerTransform = GetLayer(curLayer);
				
				count += layerTransform.childCount;
			}
			
			return count;
		}
		else
		{
			Transform layerTransform = GetLayer(layer.Value);
			
			if (layerTransform != null)
				return layerTransform.childCount;
			else
				return 0;
		}
	}
	
	public static List<GameObject> LayerViews(RootLayer layer)
	{
		Transform layerTransform = GetLayer(layer);
		
		return layerTransform.gameObject.GetAllChildren();
	}
	#endregion
#region Layer initiation
	private static bool _initing = false;
	/// <summary>
	/// A missing layer falls back to Main's transform, looked up directly. A nested request made
	/// while a layer is being set up returns without caching anything.
	/// </summary>
	private static void InitLayer (RootLayer layer)
	{
		// Reading Camera can build the whole root, so a nested InitLayer call made during that
		// work returns without caching anything.
		if (_initing)
			return;
		
		_initing = true;
		
		if (Camera != null)
		{
			Transform layerTransform = Camera.transform.FindChild("Layer-" + layer);
			if (layerTransform == null)
			{
				Debug.LogWarning("Root Layer [" + layer + "] not found. Try using 'Main' instead.");
				if (layer != RootLayer.Main) {
					layerTransform = Camera.transform.FindChild("Layer-" + RootLayer.Main);
				}
			}
			if (layers.ContainsKey (layer))
			{
				layers[layer] = new KeyValuePair<Transform, UIPanel>(layerTransform, layerTransform.GetComponent<UIPanel>());
			}
			else
			{
				layers.Add(layer, new KeyValuePair<Transform, UIPanel>(layerTransform, layerTransform.GetComponent<UIPanel>()));
			}
		}
		
		_initing = false;
	}
	private static Transform ClearRoots()
	{
		if ( UIRoot.list.Count > 0 )
		{
			// Destroy takes effect only at frame end, so each root is deactivated first to take it
			// out of play at once. The loop runs over a copy of the list.
			foreach (UIRoot root in UIRoot.list.ToArray())
			{
				root.gameObject.SetActive(false);
				GameObject.Destroy(root.gameObject);
			}
		}
		
		GameObject uiRoot = Resources.Load("UIRoot") as GameObject;
		if (uiRoot != null)
		{
			GameObject obj = GameObject.Instantiate(uiRoot) as GameObject;
			if (obj != null)
			{
				// Unity would otherwise add "(Clone)" to the instance name.
				obj.name = uiRoot.name;
				GameObject.DontDestroyOnLoad(obj);
				return obj.transform;
			}
		}
		
		return null;
	}
	#endregion
	
	#region View cache
	private static UIView CreateView (string viewName, RootLayer? overrideLayer)
	{
		// Opening fails once 10 or more views exist across all layers.
		if (ViewsCount((RootLayer?)null) >= 10) {
			throw new ErrorHandler.TooManyScreensException();
		}
		GameObject viewPrefab = UIAssetManager.GetPrefab(viewName);
		if (viewPrefab == null)
		{
			Debug.LogWarning("View Prefab [" + viewName + "] not found.");
			return null;
		}
		
		UIView view = viewPrefab.GetComponent<UIView>();

		// The instance is parented to the override layer when one is given. Depth and sorting
		// below use the prefab's own Layer.
		RootLayer selectedLayer = overrideLayer.HasValue ? overrideLayer.Value : view.Layer;
		Transform layerTransform = GetLayer(selectedLayer);
		
		if (layerTransform == null) {
			return null;
		}
		
		GameObject obj = viewPrefab.Instantiate(layerTransform);

		// For example, a layer panel at depth 100 whose child panels sit at 105 and 120 gives 230.
		// Every panel in the new instance is shifted up by that amount.
		int depthAdjust = GetDepthAdjustForLayer(view.Layer);

		// adjust depth
		List<UIPanel> panels = obj.GetRecoursivelyAllObjectsByType<UIPanel>(skipObjectsWithComponents : new List<GameObject>{});
		foreach (UIPanel panel in panels)
		{
			panel.depth += depthAdjust;
		}

		// Views with this animator start fully transparent, using the first panel found.
		if (obj.HasComponent<UIViewAnimatorNorriRio>()) // hide view while animating
		  panels[0].GetComponent<UIPanel>().alpha = 0;

		SortViewsInLayer(view.Layer);
		
		if (OnViewInstantiated != null)
			OnViewInstantiated(obj);

		// Counts created instances. CloseAllViews resets it to 0.
		ViewCount ++;
		return obj.GetComponent<UIView>();
	}
	public static bool DoesViewExist<T>() where T: ViewModelAbstract {
		return DoesViewExist(GetViewModelPrefab<T>());
	}
	
	public static bool DoesViewExist(string viewName)
	{
		Array layers = Enum.GetValues(typeof(RootLayer));
		
		foreach (RootLayer layer in layers)
		{
			Transform layerTransform = GetLayer(layer);
			// FindChild only matches a direct child of the layer by name.
			Transform view           = layerTransform != null ? layerTransform.FindChild(viewName) : null;
			
			if (view != null)
				return true;
		}
		
		return false;
	}

	public static T GetView<T>() where T : BaseScreenController {
		if (!typeof(ViewModelAbstract).IsAssignableFrom(typeof(T)))
			return DependencyInjector.Resolve<UIManager>().GetScreen<T>();
		UIView view = GetView(GetViewModelPrefab<T>());
		return view != null ? view.GetComponent<T>() : null;
	}
	
	public static UIView GetView(string viewName)
	{
		Array layers = Enum.GetValues(typeof(RootLayer));
		
		foreach (RootLayer layer in layers)
		{
			Transform layerTransform = GetLayer(layer);
			// Returns the first match in layer order, and views that are hiding are included.
			Transform view			 = layerTransform != null ? layerTransform.FindChild(viewName) : null;
			
			if (view != null)
				return view.GetComponent<UIView>();
		}
		
		return null;
	}
	#endregion
	
	public static int ViewCount = 0;
	
	// instantly, for tests
	public static void DestroyAllViewsOnlyForTests(RootLayer? layer = null)
	{
		// Returns when no layer has been cached yet, so a test never builds the root just to clear
		// it.
		if (LinqHelper.IsEmpty (UIRootManager.layers))
			return;
		if (!layer.HasValue)
		{
			Array layers = Enum.GetValues(typeof(RootLayer));
			
			foreach (RootLayer curLayer in layers)
			{
				Transform layerTransform = GetLayer(curLayer);
				
				if (layerTransform == null)
					continue;
				
				foreach (Transform child in layerTransform)
				{
					// Each child is deactivated so it is gone this frame, ahead of the deferred
					// Destroy.
					child.gameObject.SetActive(false);
					GameObject.Destroy(child.gameObject);
				}
			}
		}
		else
		{
			Transform layerTransform = GetLayer(layer.Value);
			
			if (layerTransform == null)
				return;
			
			foreach (Transform child in layerTransform)
			{
				child.gameObject.SetActive(false);
				GameObject.Destroy(child.gameObject);
			}
		}
	}
	
	#region Layers depth
	
	private static int GetDepthAdjustForLayer (RootLayer rootLayer)
	{
		Transform layerTransform = GetLayer(rootLayer);
		UIPanel   layerPanel     = GetLayerPanel(rootLayer);
		int max = 0;
		
		// Only the panel on each direct child is checked; nested panels are ignored.
		foreach (Transform child in layerTransform)
		{
			UIPanel panel = child.GetComponent<UIPanel>();
			
			if (panel != null)
			{
				int count = panel.depth;
				
				if (count > max)
					max = count;
			}
		}
		
		// When the layer is empty, max stays 0, so the result is the layer depth plus 10.
		return layerPanel.depth + max + 10; // +10 for layers shadows
	}
	
	private static void SortViewsInLayer (RootLayer rootLayer)
	{
		// Views are sorted by their root panel depth and then packed upward from the layer depth,
		// each keeping its internal depth order.
		List<UIPanel> sortedPanels   = new List<UIPanel>();
		Transform     layerTransform = GetLayer(rootLayer);
		UIPanel       layerPanel     = GetLayerPanel(rootLayer);
		
		foreach (Transform child in layerTransform)
		{
			UIPanel panel = child.GetComponent<UIPanel>();
			
			if (panel != null)
				sortedPanels.Add(panel);
		}
		
		sortedPanels.Sort(delegate(UIPanel p1, UIPanel p2) {
			return p1.depth.CompareTo(p2.depth);
		} );
		
		int currentMin = layerPanel.depth + 1;
		
		foreach (UIPanel lovePanel in sortedPanels)
		{
			// Each panel in a view is shifted by currentMin minus (root depth - 1). For example,
			// with the layer at 10 and currentMin 11, a view rooted at 30 is shifted by -18 and
			// its root lands at 12.
			int layerDiff = lovePanel.depth - 1;
			
			List<UIPanel> heirPanels = lovePanel.gameObject.GetRecoursivelyAllObjectsByType<UIPanel>(skipObjectsWithComponents : new List<GameObject>{});
			foreach (UIPanel panel in heirPanels)
			{
				panel.depth -= layerDiff;
				panel.depth += currentMin;
			}
			
			// The next view starts above this one: by one step for each panel found plus one as a
			// gap.
			currentMin += heirPanels.Count + 1;
		}
	}
	
	#endregion
}

public class VMCustomizationCartContext : EZData.Context
{
	[Inject]
	private CustomizationManager customizationManager;
	
	[Inject]
	private DecalLibrary decalLibrary;
	
	protected readonly Collection<NDataCustomizationAction> privateActionsListProperty = new Collection<NDataCustomizationAction>();
	public Collection<NDataCustomizationAction> ActionsList {
		get {
			return privateActionsListProperty;
		}
	}
	
	protected readonly Property<int> privateTotalCartPriceProperty = new Property<int>(0);
	public Property<int> TotalCartPriceProperty {
		get {
			return privateTotalCartPriceProperty;
		}
	}
	public int TotalCartPrice {
		get {
			return TotalCartPriceProperty.GetValue();
		}
	}
	
	System.Action<NDataCustomizationAction> onDelete;
	
	public VMCustomizationCartContext()
	{
		// The two [Inject] fields are filled here, when the object is built, so both managers must
		// be resolvable before creation.
		DependencyInjector.InjectObject(this);
	}
	
	public void SetActionsList(System.Action<NDataCustomizationAction> newOnDelete)
	{
		// The callback is stored before the list is rebuilt, because each new item forwards its
		// deletion through OnItemDeleted.
		onDelete = newOnDelete;

		// сгруппируем экшены по наклейкам
		var actionsByIcons = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<NDataCustomizationAction>>();
		var iconsNames     = new System.Collections.Generic.List<string>();

		ActionsList.Clear();
		for (int i = 0; i < customizationManager.ActionsCount; i++)
		{
			NDataCustomizationAction data = new NDataCustomizationAction(customizationManager.GetAction(i), OnItemDeleted);
			ActionsList.Add(data);
			// Only actions with a decal id of 0 or more are grouped. Others stay in the list and
			// get no icon.
			if (data.DecalId >= 0)
			{
				CustomizationAsset asset = customizationManager.GetDecalInfo(data.DecalId);
				if (!actionsByIcons.ContainsKey(asset.AssetName))
					actionsByIcons.Add(asset.AssetName, new System.Collections.Generic.List<NDataCustomizationAction>());

				actionsByIcons[asset.AssetName].Add(data);
				// Names are added once per action, repeats included, so the icons array returned
				// for them lines up one to one with iconsNames.
				iconsNames.Add(asset.AssetName);
			}
		}
		ActionsList.InvokeOnCollectionRefresh();

		// загрузим наклейки для каждой группы
		if (iconsNames.Count > 0)
			OnIconsLoaded(decalLibrary.GetIcons(iconsNames.ToArray()), iconsNames, actionsByIcons);
	}

	private void OnIconsLoaded(UnityEngine.Texture2D[] icons, System.Collections.Generic.List<string> iconsNames, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<NDataCustomizationAction>> actionsByIcons)
	{
		// поставим иконки для вмшек наклеек
		for (var i = 0; i < icons.Length; i++)
		{
			// A repeated name sets the same icon on its whole group once per repeat.
			var actions = actionsByIcons[iconsNames[i]];
			foreach (var data in actions)
				data.IconTextureProperty.SetValue(icons[i], true);
		}
	}

	private void OnItemDeleted(NDataCustomizationAction item)
	{
		if (onDelete != null)
			onDelete(item);
	}
	
	public void DeleteAction (NDataCustomizationAction action)
	{
		// This only removes the item from the bound list. It does not call onDelete or change the
		// customization manager.
		ActionsList.Remove(action);
	}
}
