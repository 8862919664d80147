using UnityEngine;

/// <summary>
/// The lobby's first screen, where a player lands after logging in: it greets the player by the
/// profile's name, and its button goes to the garage. The loading view the login came behind
/// goes once it shows.
/// </summary>
public class LobbyScreen : ScreenController
{
	[SerializeField]
	private UILabel playerNameLabel;

	protected override void OnStart()
	{
		// Before a profile is there (a UI test loading the lobby first) it greets no one.
		playerNameLabel.text = Settings.Profile != null ? Settings.Profile.Username : string.Empty;
		uiManager.TopPanel.UpdatePanel(this);
		uiManager.Loading.Hide();
	}

	/// <summary>
	/// The scene's first screen has nothing under it to go back to.
	/// </summary>
	public override void OnBackPressed() {}

	/// <summary>
	/// The screen's garage button.
	/// </summary>
	public void OnGaragePressed()
	{
		uiManager.LoadScene(SceneName.Garage);
	}
}
