using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Takes the pictures players share: the screen prepared by the caller (onPrepare), rendered
/// through the given cameras at the end of the frame, read back and handed over as PNG bytes
/// (onFinish). At a photo finish the race camera's picture is kept for the result screen.
/// </summary>
public class ScreenshotRenderer : MonoBehaviour
{
	public Texture2D Photofinish { get; private set; }

	public bool PhotofinishCaptured => Photofinish != null;

	/// <summary>The part of the screen inside bounds (pixels), through one camera.</summary>
	public void MakeScreenshot(Camera camera, Rect bounds, Action onPrepare, Action<byte[]> onFinish)
	{
		StartCoroutine(Capture(onPrepare, () => Encode(Render(bounds, camera)), onFinish));
	}

	/// <summary>The whole screen: the scene camera with the UI camera over it.</summary>
	public void MakeScreenshot(Camera sceneCamera, Camera uiCamera, Action onPrepare, Action<byte[]> onFinish)
	{
		StartCoroutine(Capture(onPrepare, () => Encode(Render(ScreenRect(), sceneCamera, uiCamera)), onFinish));
	}

	/// <summary>As above, waiting on the owner's frames, so the capture stops with the owner.</summary>
	public void MakeScreenshot(MonoBehaviour owner, Camera sceneCamera, Camera uiCamera, Action onPrepare, Action<byte[]> onFinish)
	{
		owner.StartCoroutine(Capture(onPrepare, () => Encode(Render(ScreenRect(), sceneCamera, uiCamera)), onFinish));
	}

	/// <summary>The result screen as it stands, through the UI camera, with the race behind it.</summary>
	public void MakeResultShareScreenshot(Camera uiCamera, Action onPrepare, Action<byte[]> onFinish)
	{
		StartCoroutine(Capture(onPrepare, () => Encode(Render(ScreenRect(), Camera.main, uiCamera)), onFinish));
	}

	/// <summary>The photo-finish card (its own camera) over the picture kept at the finish.</summary>
	public void MakePhotofinishUIScreenshot(Camera shareCamera, Action<byte[]> onFinish)
	{
		StartCoroutine(Capture(null, () =>
		{
			var card = Render(ScreenRect(), shareCamera);
			if (Photofinish != null)
			{
				// The card is drawn over the kept picture where the card is transparent.
				var background = Photofinish.GetPixels();
				var pixels = card.GetPixels();
				for (var i = 0; i < pixels.Length && i < background.Length; i++)
					pixels[i] = Color.Lerp(background[i], pixels[i], pixels[i].a);
				card.SetPixels(pixels);
				card.Apply();
			}
			return Encode(card);
		}, onFinish));
	}

	/// <summary>Keeps what the race camera sees at the moment of a photo finish.</summary>
	public void CapturePhotofinish(Camera raceCamera)
	{
		Photofinish = Render(ScreenRect(), raceCamera);
	}

	public void ClearPhotofinish()
	{
		if (Photofinish != null)
			Destroy(Photofinish);
		Photofinish = null;
	}

	private static Rect ScreenRect()
	{
		return new Rect(0, 0, Screen.width, Screen.height);
	}

	private static IEnumerator Capture(Action onPrepare, Func<byte[]> take, Action<byte[]> onFinish)
	{
		onPrepare.Fire();
		// The prepared screen is drawn first.
		yield return new WaitForEndOfFrame();
		onFinish.Fire(take());
	}

	/// <summary>Renders the cameras, in order, into one target and reads the bounds back.</summary>
	private static Texture2D Render(Rect bounds, params Camera[] cameras)
	{
		var target = RenderTexture.GetTemporary(Screen.width, Screen.height, 24);
		foreach (var camera in cameras)
		{
			if (camera == null)
				continue;
			var previous = camera.targetTexture;
			camera.targetTexture = target;
			camera.Render();
			camera.targetTexture = previous;
		}
		var active = RenderTexture.active;
		RenderTexture.active = target;
		var picture = new Texture2D((int)bounds.width, (int)bounds.height, TextureFormat.RGB24, false);
		picture.ReadPixels(bounds, 0, 0);
		picture.Apply();
		RenderTexture.active = active;
		RenderTexture.ReleaseTemporary(target);
		return picture;
	}

	private static byte[] Encode(Texture2D picture)
	{
		var bytes = picture.EncodeToPNG();
		Destroy(picture);
		return bytes;
	}
}
