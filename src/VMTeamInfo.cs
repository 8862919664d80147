using System;

/// <summary>
/// Opens the team screen (TeamInfoController) on one team: the player's own from the map, or
/// another racer's.
/// </summary>
public static class VMTeamInfo
{
	/// <summary>
	/// onShown runs once the screen is shown, onClosed once it has closed.
	/// </summary>
	public static TeamInfoController OpenAndInit(UIManager uiManager, long teamId, Action onShown = null, Action onClosed = null)
	{
		TeamInfoController screen = uiManager.Open<TeamInfoController>(onShown);
		screen.Init(teamId);
		if (onClosed != null)
		{
			screen.OnClosed += onClosed;
		}
		return screen;
	}
}
