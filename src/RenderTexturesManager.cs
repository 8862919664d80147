using UnityEngine;

/// <summary>
/// The offscreen textures the post processor draws through: the camera's picture at the screen's
/// size (with the quality's anti-aliasing) and the bloom buffers, each half the size of the one
/// before. Made when first asked for and made again when the screen's size changes.
/// </summary>
public class RenderTexturesManager
{
	public const int BUFFERS_COUNT = 5;

	private RenderTexture cameraRT;
	private RenderTexture[] buffersRT;

	public RenderTexture GetCameraRT()
	{
		if (cameraRT == null || !cameraRT.IsCreated() || cameraRT.width != Screen.width || cameraRT.height != Screen.height)
		{
			int antiAliasing = QualitySettings.antiAliasing == 0 ? 1 : QualitySettings.antiAliasing;
			cameraRT = new RenderTexture(Screen.width, Screen.height, 24) { antiAliasing = antiAliasing, name = "CameraRT" };
			cameraRT.Create();
		}
		return cameraRT;
	}

	/// <summary>
	/// Enough buffers for the post processor's largest bloom (four steps down from the mask).
	/// </summary>
	public RenderTexture[] GetBuffersRT()
	{
		int width = Mathf.Max(1, Screen.width / 4);
		int height = Mathf.Max(1, Screen.height / 4);
		if (buffersRT == null || buffersRT[0] == null || !buffersRT[0].IsCreated() || buffersRT[0].width != width || buffersRT[0].height != height)
		{
			buffersRT = new RenderTexture[BUFFERS_COUNT];
			for (int i = 0; i < BUFFERS_COUNT; i++)
			{
				buffersRT[i] = new RenderTexture(Mathf.Max(1, width >> i), Mathf.Max(1, height >> i), 0) { name = "BloomRT" + i };
				buffersRT[i].Create();
			}
		}
		return buffersRT;
	}
}
