using System.IO;
using UnityEngine;

/// <summary>
/// The game's door to the KTPlay community: shows its window when the service is up, and shares a
/// screenshot of the game there.
/// </summary>
public class KTPlayManager
{
	public const string SHARE_IMAGE_NAME = "ktplay-share.png";

	public void ShowKTPlay()
	{
		if (!KTPlay.IsEnabled())
		{
			Debug.Log("KTPlay is not enabled");
			return;
		}
		KTPlay.Show();
	}

	/// <summary>
	/// Captures the screen to the game's data folder and hands the picture to KTPlay.
	/// </summary>
	public void ShareImg()
	{
		if (!KTPlay.IsEnabled())
		{
			Debug.Log("KTPlay is not enabled");
			return;
		}
		string path = Path.Combine(Application.persistentDataPath, SHARE_IMAGE_NAME);
		var picture = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
		picture.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
		picture.Apply();
		File.WriteAllBytes(path, picture.EncodeToPNG());
		Object.Destroy(picture);
		KTPlay.ShareImageToKT(path, "facebookShareLinkName".Localize(), string.Empty);
	}
}
