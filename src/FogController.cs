using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// The scene's distance fog, drawn by the game's shaders from global values: a colour and the
/// distances where it starts and becomes full, thicker (nearer) on a wet track. Set by
/// GraphicsController from Medium quality up; switched off, the shaders draw no fog.
/// </summary>
public class FogController : MonoBehaviour
{
	public const string FOG_KEYWORD = "N2O_FOG_ON";
	public const string FOG_COLOR_NAME = "_N2OFogColor";
	public const string FOG_PARAMS_NAME = "_N2OFogParams";

	[SerializeField] private Color fogColor = new Color(0.6f, 0.65f, 0.7f, 1f);
	[SerializeField] private float fogStart = 100f;
	[SerializeField] private float fogEnd = 600f;
	[SerializeField] private float wetDistanceScale = 0.5f;

	private Camera fogCamera;

	/// <summary>
	/// Fog ends no farther than the camera sees.
	/// </summary>
	public void Init(Camera camera, Surface? surface)
	{
		fogCamera = camera;
		float scale = surface == Surface.WET_ASPHALT ? wetDistanceScale : 1f;
		float end = fogEnd * scale;
		if (fogCamera != null)
		{
			end = Mathf.Min(end, fogCamera.farClipPlane);
		}
		float start = Mathf.Min(fogStart * scale, end);
		Shader.SetGlobalColor(FOG_COLOR_NAME, fogColor);
		// x: start, y: end, z: 1 / length, so the shaders' fog factor is (d - x) * z.
		Shader.SetGlobalVector(FOG_PARAMS_NAME, new Vector4(start, end, end > start ? 1f / (end - start) : 0f, 0f));
		enabled = true;
		Shader.EnableKeyword(FOG_KEYWORD);
	}

	private void OnDisable()
	{
		Shader.DisableKeyword(FOG_KEYWORD);
	}
}
