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
		uiManager.Loading.Hide();
	}

	/// <summary>
	/// The lobby's first screen has nothing under it to go back to.
	/// </summary>
	public override void OnBackPressed() {}

	public void Init(StartingTab tab)
	{
		Tab = tab;
		profileEditSwitchPage.SetActive(tab == StartingTab.ProfileEditSwitch);
	}
}
