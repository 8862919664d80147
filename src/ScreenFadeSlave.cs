using UnityEngine;

/// <summary>
/// Shows on its own camera the fade of another camera's ScreenFade (the master), as the eyes of
/// the stereoscopic camera do for the race camera.
/// </summary>
public class ScreenFadeSlave : MonoBehaviour
{
	public ScreenFade master;

	/// <summary>How far this camera's picture is faded, 0 to 1: the master's amount.</summary>
	public float Amount { get; private set; }

	public Color FadeColor
	{
		get { return master != null ? master.fadeColor : Color.black; }
	}

	private void LateUpdate()
	{
		Amount = master != null ? master.Amount : 0f;
	}
}
