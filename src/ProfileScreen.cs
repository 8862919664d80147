using UnityEngine;

/// <summary>
/// The player's profile screen in the lobby; it opens on the page its caller asks for, and the
/// loading view it came behind goes once it shows.
/// </summary>
public class ProfileScreen : ScreenController
{
	public enum StartingTab
	{
		ProfileEditSwitch
	}

	[SerializeField] private GameObject profileEditSwitchPage;

	public StartingTab Tab { get; private set; }

	protected override void OnStart()
	{
		uiManager.TopPanel.UpdatePanel(this);
		uiManager.Loading.Hide();
	}

	/// <summary>
	/// Back goes to the lobby's greeting.
	/// </summary>
	public override void OnBackPressed()
	{
		CloseScreen(() => uiManager.Open<LobbyScreen>());
	}

	public void Init(StartingTab tab)
	{
		Tab = tab;
		profileEditSwitchPage.SetActive(tab == StartingTab.ProfileEditSwitch);
	}
}
