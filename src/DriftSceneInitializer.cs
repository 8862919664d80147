/// <summary>
/// Lies in the drift scene, which the map's drift event loads: opens its first screen, the drift
/// briefing unless the loader asked for another, and fills the briefing's leaderboard.
/// </summary>
public class DriftSceneInitializer : SceneInitializer
{
	protected override System.Type GetDefaultSceneFirstScreenType()
	{
		return typeof(DriftBriefingScreen);
	}

	protected override void SceneInitialized()
	{
		OpenFirstScreen();
		DriftBriefingScreen briefing = uiManager.GetScreen<DriftBriefingScreen>();
		if (briefing != null)
			briefing.Init();
		// The loading view that brought the scene in goes with it, as the lobby's does.
		uiManager.Loading.Hide();
	}
}
