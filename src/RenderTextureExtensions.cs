using UnityEngine;

/// <summary>
/// Copies what a camera rendered into a texture the game can keep.
/// </summary>
public static class RenderTextureExtensions
{
	/// <summary>
	/// Reads the render texture's pixels into the texture (of the same size) and applies them.
	/// </summary>
	public static void CopyTo(this RenderTexture renderTexture, Texture2D texture)
	{
		RenderTexture previous = RenderTexture.active;
		RenderTexture.active = renderTexture;
		texture.ReadPixels(new Rect(0, 0, texture.width, texture.height), 0, 0);
		texture.Apply();
		RenderTexture.active = previous;
	}
}
