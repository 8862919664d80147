using System;

/// <summary>
/// The older screens' way to move on: close this screen, then open another or load a scene.
/// </summary>
public partial class DeprecatedUIView
{
	public void CloseAndShowAnotherView<T>() where T : BaseScreenController
	{
		CloseAndOpenAnotherView<T>();
	}

	/// <summary>
	/// Closes this screen, then opens T; the callbacks run when T is started, shown and hidden
	/// (with T's view model, or null for a screen that has none).
	/// </summary>
	public void CloseAndOpenAnotherView<T>(UIRootManager.ViewModelCallback onInited = null, UIRootManager.ViewModelCallback onShown = null, UIRootManager.ViewModelCallback onHidden = null) where T : BaseScreenController
	{
		ViewModel.CloseScreen(() =>
		{
			T next = DependencyInjector.Resolve<UIManager>().Open<T>();
			var viewModel = next as ViewModelAbstract;
			var screen = next as ScreenController;
			if (viewModel != null)
			{
				if (onInited != null) viewModel.View.OnInitedCallback += onInited;
				if (onShown != null) viewModel.View.OnShownCallback += onShown;
				if (onHidden != null) viewModel.View.OnHiddenCallback += onHidden;
			}
			else if (screen != null)
			{
				if (onInited != null) screen.Events.OnStarted.Add(() => onInited(null));
				if (onShown != null) screen.Events.OnShown.Add(() => onShown(null));
				if (onHidden != null) screen.Events.OnHidden.Add(() => onHidden(null));
			}
		});
	}

	/// <summary>
	/// Closes this screen and loads the scene; firstScreen, when given, is the scene's first
	/// screen in place of its default one. The UI root's other views stay, as its LoadScene keeps
	/// them: the top bar over the shop's caller.
	/// </summary>
	public void CloseAndChangeScene(string sceneName, Type firstScreen = null)
	{
		ViewModel.CloseScreen(() => UIRootManager.LoadScene(sceneName, firstScreen != null ? UIManager.GetPrefabName(firstScreen) : null));
	}
}
