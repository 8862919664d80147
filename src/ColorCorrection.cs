/*
 * Sets global shader colour-curve and brightness values, either at once through Apply, which also
 * stores them as the start point, or blended from that stored start by Lerp.
 */
using UnityEngine;

[System.Serializable] public class ColorCorrection
{
	public Color colorHighlights = Color.black;
	public Color colorShadows = Color.black;
	public float brightness = 1.0f;

	/// <summary>
	/// Static, so all instances share one start point; before any Apply it holds zeros.
	/// </summary>
	static Color colorHighlightsCur;
	static Color colorShadowsCur;
	static float brightnessCur;

	public void Apply()
	{
		colorHighlightsCur = colorHighlights;
		colorShadowsCur = colorShadows;
		brightnessCur = brightness;

		Shader.SetGlobalColor ("global_ColorCurveLow", colorShadows / 10);
		Shader.SetGlobalColor ("global_ColorCurveHi", colorHighlights / 3);
		Shader.SetGlobalFloat ("global_ColorBrightness", brightness);
	}

	public void Lerp(float t)
	{
		// Lerp clamps t to 0..1 and never updates the stored start, so repeated calls can sweep
		// the blend.
		Shader.SetGlobalColor ("global_ColorCurveLow", Color.Lerp (colorShadowsCur, colorShadows, t) / 10);
		Shader.SetGlobalColor ("global_ColorCurveHi", Color.Lerp (colorHighlightsCur, colorHighlights, t) / 3);
		Shader.SetGlobalFloat ("global_ColorBrightness", Mathf.Lerp (brightnessCur, brightness, t));
	}
}
