/// <summary>
/// Opens the lobby's first screen: the one the loader asked for, or the lobby screen.
/// </summary>
public class LobbySceneInitializer : SceneInitializer
{
	protected override System.Type GetDefaultSceneFirstScreenType()
	{
		return typeof(LobbyScreen);
	}

	protected override void SceneInitialized()
	{
		OpenFirstScreen();
		// The loading view that brought the scene in goes with it, whichever screen opens first.
		uiManager.Loading.Hide();
	}
}
