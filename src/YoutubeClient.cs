using UnityEngine;

/// <summary>
/// The game's page on YouTube: opened in the browser or the YouTube app.
/// </summary>
public class YoutubeClient
{
	public const string URL = "https://www.youtube.example/racing";

	public void OpenFanPage()
	{
		Application.OpenURL(URL);
	}
}
