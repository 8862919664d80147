using UnityEngine;

/// <summary>
/// The player's profile screen in the lobby; it opens on the page its caller asks for.
/// </summary>
public class ProfileScreen : ScreenController
{
	public enum StartingTab
	{
		ProfileEditSwitch
	}

	[SerializeField] private GameObject profileEditSwitchPage;

	public StartingTab Tab { get; private set; }

	public void Init(StartingTab tab)
	{
		Tab = tab;
		profileEditSwitchPage.SetActive(tab == StartingTab.ProfileEditSwitch);
	}
}
