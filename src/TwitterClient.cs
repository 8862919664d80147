using UnityEngine;

/// <summary>
/// The game's page on Twitter: opened in the browser or the Twitter app.
/// </summary>
public class TwitterClient
{
	public const string URL = "https://www.twitter.example/racing";

	public void OpenFanPage()
	{
		Application.OpenURL(URL);
	}
}
