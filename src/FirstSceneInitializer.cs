/// <summary>
/// Lies in the first scene and opens its one screen, VMZeroScreen, which routes the player on:
/// to the garage's welcome screen with a profile, to the race tutorial without one.
/// </summary>
public class FirstSceneInitializer : SceneInitializer
{
	protected override System.Type GetDefaultSceneFirstScreenType()
	{
		return typeof(VMZeroScreen);
	}

	protected override void SceneInitialized()
	{
		OpenFirstScreen();
	}
}
