using UnityEngine;

/// <summary>
/// Sets the engine's quality before the first scene starts: the level the player chose, and
/// half-resolution textures where asked for (UI test runs turn them off).
/// </summary>
public static class QualityManager
{
	public static bool useHalfResolutionTextures;

	public static void Init()
	{
		useHalfResolutionTextures = SystemInfo.systemMemorySize < 1024;
		QualitySettings.masterTextureLimit = useHalfResolutionTextures ? 1 : 0;
	}
}
